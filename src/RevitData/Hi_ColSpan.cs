using System.Collections.Generic;

namespace RevitData
{
    /// <summary>
    /// The reinforcement of one column span (a row of table ColSpan); texts as YJK writes them.
    /// </summary>
    public class Hi_ColSpan
    {
        internal double m_dX;                       //平面位置(mm)
        internal double m_dY;
        internal Dictionary<string, string> m_dicText = new Dictionary<string, string>();

        public string Name()
        {
            return m_dicText["Name"];
        }

        //截面 B×H，如 500x600
        public string FormatSeciton()
        {
            return m_dicText["B"] + "x" + m_dicText["H"];
        }

        public string MainBarCorner()
        {
            return m_dicText["MainBarCorner"];
        }

        public string MainBarB()
        {
            return m_dicText["MainBarB"];
        }

        public string MainBarH()
        {
            return m_dicText["MainBarH"];
        }

        //箍筋肢数 B向×H向，如 4x4
        public string FormatHoopBarNum()
        {
            return m_dicText["HoopNumB"] + "x" + m_dicText["HoopNumH"];
        }

        public string FormatHoopBar()
        {
            return m_dicText["HoopBar"];
        }
    }
}
