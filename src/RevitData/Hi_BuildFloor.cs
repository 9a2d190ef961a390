using System;
using RevitGeo;

namespace RevitData
{
    /// <summary>
    /// One floor of a YJK project; members are found by geometry within a tolerance (mm).
    /// </summary>
    public class Hi_BuildFloor
    {
        public Hi_FloorInfo FloorInfo()
        {
            throw new NotImplementedException("#4");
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
