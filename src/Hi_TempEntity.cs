/*
 * Holds a Hi_TCommandData in the public field m_Cmd for callers.
 */
using RevitTool;

namespace RevitTemplete
{
    public class Hi_TempEntity
    {
        //命令
        public Hi_TCommandData m_Cmd;

    }
}
