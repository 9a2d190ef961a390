using RevitGeo;

namespace RevitData
{
    /// <summary>
    /// An edge member placed in the floor (a row of table CntEdgeM); its reinforcement is record
    /// RcEmIdx().
    /// </summary>
    public class Hi_CntEdgeM
    {
        internal int m_nRcIdx;
        internal Mi_XYZ m_ptAnchor;         //定位点(mm)，高程为楼层底

        public int RcEmIdx()
        {
            return m_nRcIdx;
        }

        public Mi_XYZ PointAnchor()
        {
            return m_ptAnchor;
        }
    }
}
