using System.Collections.Generic;

namespace RevitData
{
    /// <summary>
    /// The reinforcement of one wall beam (a row of table RcWallBeam).
    /// </summary>
    public class Hi_RcWallBeam
    {
        internal List<string> m_lstLabel = new List<string>();     //按EnumRcWallBeamLabel顺序的标注

        public string FormatLabel(EnumRcWallBeamLabel nLabel)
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
