using System.Collections.Generic;

namespace RevitData
{
    /// <summary>
    /// The reinforcement of one beam span (a row of table BeamSpan).
    /// </summary>
    public class Hi_BeamSpan
    {
        public Hi_CntBeam CntBeam;          //所在的连续梁
        internal List<string> m_lstLabel = new List<string>();     //按ENUM_RCBEAMLABEL顺序的标注

        //标注文字（修改后的施工图标注）
        public string FormatLabelModify(ENUM_RCBEAMLABEL nLabel)
        {
            int nIdx = (int)nLabel;
            if (nIdx < 0 || nIdx >= m_lstLabel.Count)
            {
                return "";
            }
            return m_lstLabel[nIdx];
        }
    }
}
