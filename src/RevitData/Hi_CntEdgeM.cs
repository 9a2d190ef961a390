using System;
using RevitGeo;

namespace RevitData
{
    /// <summary>
    /// An edge member found by geometry; its reinforcement is record RcEmIdx().
    /// </summary>
    public class Hi_CntEdgeM
    {
        public int RcEmIdx()
        {
            throw new NotImplementedException("#7");
        }

        public Mi_XYZ PointAnchor()
        {
            throw new NotImplementedException("#7");
        }
    }
}
