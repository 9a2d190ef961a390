using System.Collections.Generic;

namespace RevitData
{
    /// <summary>
    /// The reinforcement of one edge member (a row of table RcEdgeM) with the places it is used.
    /// </summary>
    public class Hi_RcEdgeM
    {
        internal string m_strName;
        internal string m_strMainBar;
        internal string m_strHoopBar;
        internal List<Hi_CntEdgeM> m_lstCnt = new List<Hi_CntEdgeM>();

        public string Name()
        {
            return m_strName;
        }

        public string FormatMainBar()
        {
            return m_strMainBar;
        }

        public string FormatLsHoopBar()
        {
            return m_strHoopBar;
        }

        public List<Hi_CntEdgeM> CntEdgeM()
        {
            return m_lstCnt;
        }
    }
}
