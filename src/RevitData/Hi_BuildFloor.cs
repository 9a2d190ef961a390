using System;
using RevitGeo;

namespace RevitData
{
    /// <summary>
    /// One floor of a YJK project; members are found by geometry within a tolerance (mm).
    /// </summary>
    public class Hi_BuildFloor
    {
        //楼层号，从1开始
        public int m_nNo;
        private Hi_FloorInfo m_info = new Hi_FloorInfo();

        public Hi_BuildFloor(int nNo, double dLevelBottom, double dLevelTop)
        {
            m_nNo = nNo;
            m_info.LevelBottom = dLevelBottom;
            m_info.LevelTop = dLevelTop;
        }

        public Hi_FloorInfo FloorInfo()
        {
            return m_info;
        }

        public Hi_BeamSeg FindBeamByGeo(Mi_Curve cv, int nTol)
        {
            throw new NotImplementedException("#6");
        }

        public Hi_ColumnSeg FindColumnByGeo(Mi_Line ln, int nTol)
        {
            throw new NotImplementedException("#6");
        }

        public Hi_BraceSeg FindBraceByGeo(Mi_Line ln, int nTol)
        {
            throw new NotImplementedException("#6");
        }

        public Hi_WallSeg FindWallByGeo(Mi_Curve cv, int nTol)
        {
            throw new NotImplementedException("#6");
        }
    }
}
