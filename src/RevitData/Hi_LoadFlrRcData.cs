using System;
using RevitGeo;

namespace RevitData
{
    /// <summary>
    /// The reinforcement results of one floor.
    /// </summary>
    public class Hi_LoadFlrRcData
    {
        public Hi_BuildFloor LoadFloorInfo()
        {
            throw new NotImplementedException("#7");
        }

        public void LoadRcBeamData(bool bAll)
        {
            throw new NotImplementedException("#7");
        }

        public void LoadRcWallData()
        {
            throw new NotImplementedException("#7");
        }

        public Hi_BeamSpan FindBeamSpanBySegGeo(Mi_Curve cv)
        {
            throw new NotImplementedException("#7");
        }

        public Hi_WallBody FindWallbodyByGeo(Mi_Curve cv)
        {
            throw new NotImplementedException("#7");
        }

        public Hi_WallBeam FindWallbeamByGeo(Mi_Curve cv)
        {
            throw new NotImplementedException("#7");
        }

        public Hi_CntEdgeM FindEdgeMemberByGeo(Mi_XYZ pt)
        {
            throw new NotImplementedException("#7");
        }

        //边框柱
        public Hi_ColSpan FindBKZBySegGeo(Mi_XYZ pt)
        {
            throw new NotImplementedException("#7");
        }

        public Hi_RcWallBody ReturnRcWallBody(int nIdx)
        {
            throw new NotImplementedException("#7");
        }

        public Hi_RcWallBeam ReturnRcWallBeam(int nIdx)
        {
            throw new NotImplementedException("#7");
        }

        public int NumRcCntEdgeM()
        {
            throw new NotImplementedException("#7");
        }

        public Hi_RcEdgeM ReturnRcCntEdgeM(int nIdx)
        {
            throw new NotImplementedException("#7");
        }
    }
}
