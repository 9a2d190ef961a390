using System;
using System.Collections.Generic;

namespace RevitData
{
    /// <summary>
    /// The reinforcement of one edge member.
    /// </summary>
    public class Hi_RcEdgeM
    {
        public string Name()
        {
            throw new NotImplementedException("#7");
        }

        public string FormatMainBar()
        {
            throw new NotImplementedException("#7");
        }

        public string FormatLsHoopBar()
        {
            throw new NotImplementedException("#7");
        }

        public List<Hi_CntEdgeM> CntEdgeM()
        {
            throw new NotImplementedException("#7");
        }
    }
}
