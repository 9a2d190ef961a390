using System;

namespace RevitData
{
    /// <summary>
    /// The pre-processing attributes of one beam.
    /// </summary>
    public class Hi_SpreBeamInfo
    {
        public string BeamConcreteGrade()
        {
            throw new NotImplementedException("#6");
        }

        public double BeamGangDuCoef()
        {
            throw new NotImplementedException("#6");
        }

        public string BeamGZKZDJ()
        {
            throw new NotImplementedException("#6");
        }

        public string BeamKZDJ()
        {
            throw new NotImplementedException("#6");
        }

        public string BeamHoopStl()
        {
            throw new NotImplementedException("#6");
        }

        public bool BeamIsConcrete()
        {
            throw new NotImplementedException("#6");
        }

        public bool BeamIsHaoNeng()
        {
            throw new NotImplementedException("#6");
        }

        public bool BeamIsLianLiang()
        {
            throw new NotImplementedException("#6");
        }

        public bool BeamIsMenGang()
        {
            throw new NotImplementedException("#6");
        }

        public bool BeamIsRainCon()
        {
            throw new NotImplementedException("#6");
        }

        public bool BeamIsSteel()
        {
            throw new NotImplementedException("#6");
        }

        public int BeamIsTiaofu()
        {
            throw new NotImplementedException("#6");
        }

        public bool BeamIsZhuanHuan()
        {
            throw new NotImplementedException("#6");
        }

        public bool BeamIsZuHe()
        {
            throw new NotImplementedException("#6");
        }

        public string BeamMainStl()
        {
            throw new NotImplementedException("#6");
        }

        public double BeamNiuZhuanCoef()
        {
            throw new NotImplementedException("#6");
        }

        public void BeamRest(ref int nStart, ref int nEnd)
        {
            throw new NotImplementedException("#6");
        }

        public string BeamSteelGrade()
        {
            throw new NotImplementedException("#6");
        }

        public string BeamSteelRibGrade()
        {
            throw new NotImplementedException("#6");
        }

        public int BeamStlCover()
        {
            throw new NotImplementedException("#6");
        }

        public double BeamTiaoFuCoef()
        {
            throw new NotImplementedException("#6");
        }

        public int BeamWallStlType()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsBeamSolid()
        {
            throw new NotImplementedException("#6");
        }

        public double BeamMianwai()
        {
            throw new NotImplementedException("#6");
        }

        public void BeamRigid(ref float fStart, ref float fEnd)
        {
            throw new NotImplementedException("#6");
        }

        public void BeamDKF(ref float fStart, ref float fEnd)
        {
            throw new NotImplementedException("#6");
        }

        public double BeamHHZJXS()
        {
            throw new NotImplementedException("#6");
        }

        public double BeamHHGEXS()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsBeamEnvelope()
        {
            throw new NotImplementedException("#6");
        }

        public double BeamEta()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsBeamAd()
        {
            throw new NotImplementedException("#6");
        }

        public int BeamPerformType()
        {
            throw new NotImplementedException("#6");
        }
    }
}
