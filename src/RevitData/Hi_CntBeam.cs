using System;

namespace RevitData
{
    /// <summary>
    /// A continuous beam of one or more spans.
    /// </summary>
    public class Hi_CntBeam
    {
        public int NumSpan()
        {
            throw new NotImplementedException("#7");
        }
    }
}
