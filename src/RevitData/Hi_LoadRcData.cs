using System;
using RevitGeo;

namespace RevitData
{
    /// <summary>
    /// The reinforcement results of a YJK project, per floor.
    /// </summary>
    public class Hi_LoadRcData
    {
        public static Hi_LoadRcData LoadRcData(string strYjkPath)
        {
            throw new NotImplementedException("#7");
        }

        public int FloorNum()
        {
            throw new NotImplementedException("#7");
        }

        public Hi_LoadFlrRcData FlrRcDataAt(int nIdx)
        {
            throw new NotImplementedException("#7");
        }

        //加载柱配筋, 无结果时返回false
        public bool LoadRcColumnData()
        {
            throw new NotImplementedException("#7");
        }

        public Hi_ColSpan FindColSpanByColSegGeo(Mi_XYZ pt)
        {
            throw new NotImplementedException("#7");
        }
    }
}
