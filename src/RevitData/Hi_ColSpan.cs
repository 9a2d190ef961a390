using System;

namespace RevitData
{
    /// <summary>
    /// The reinforcement of one column span.
    /// </summary>
    public class Hi_ColSpan
    {
        public string Name()
        {
            throw new NotImplementedException("#7");
        }

        public string FormatSeciton()
        {
            throw new NotImplementedException("#7");
        }

        public string MainBarCorner()
        {
            throw new NotImplementedException("#7");
        }

        public string MainBarB()
        {
            throw new NotImplementedException("#7");
        }

        public string MainBarH()
        {
            throw new NotImplementedException("#7");
        }

        public string FormatHoopBarNum()
        {
            throw new NotImplementedException("#7");
        }

        public string FormatHoopBar()
        {
            throw new NotImplementedException("#7");
        }
    }
}
