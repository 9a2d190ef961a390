using System.Collections.Generic;

namespace RevitData
{
    /// <summary>
    /// A continuous beam of one or more spans (the spans of table BeamSpan with one BeamNo).
    /// </summary>
    public class Hi_CntBeam
    {
        internal List<Hi_BeamSpan> m_lstSpan = new List<Hi_BeamSpan>();

        public int NumSpan()
        {
            return m_lstSpan.Count;
        }
    }
}
