/*
 * Turns the attribute texts of one beam into typed values: each getter reads the entry named after
 * itself through Hi_SpreValue, which gives "", 0 or false when the entry is missing. The
 * dictionary is supplied by Hi_LoadSpre.ReturnSpreBeamInfoByMdlNo, which shares its loaded map
 * rather than copying it, so a new instance on its own reads only defaults. Paired values are
 * stored as one space-separated entry and split by Nums.
 */
using System.Collections.Generic;

namespace RevitData
{
    /// <summary>
    /// The pre-processing attributes of one beam.
    /// </summary>
    public class Hi_SpreBeamInfo
    {
        //属性值，按取值方法名
        internal Dictionary<string, string> m_dicValue = new Dictionary<string, string>();

        public string BeamConcreteGrade()
        {
            return Hi_SpreValue.Text(m_dicValue, "BeamConcreteGrade");
        }

        public double BeamGangDuCoef()
        {
            return Hi_SpreValue.Dbl(m_dicValue, "BeamGangDuCoef");
        }

        public string BeamGZKZDJ()
        {
            return Hi_SpreValue.Text(m_dicValue, "BeamGZKZDJ");
        }

        public string BeamKZDJ()
        {
            return Hi_SpreValue.Text(m_dicValue, "BeamKZDJ");
        }

        public string BeamHoopStl()
        {
            return Hi_SpreValue.Text(m_dicValue, "BeamHoopStl");
        }

        /// <summary>
        /// Any nonzero number counts as true, but Flag rounds first, so "0.4" reads as false.
        /// </summary>
        public bool BeamIsConcrete()
        {
            return Hi_SpreValue.Flag(m_dicValue, "BeamIsConcrete");
        }

        public bool BeamIsHaoNeng()
        {
            return Hi_SpreValue.Flag(m_dicValue, "BeamIsHaoNeng");
        }

        public bool BeamIsLianLiang()
        {
            return Hi_SpreValue.Flag(m_dicValue, "BeamIsLianLiang");
        }

        public bool BeamIsMenGang()
        {
            return Hi_SpreValue.Flag(m_dicValue, "BeamIsMenGang");
        }

        public bool BeamIsRainCon()
        {
            return Hi_SpreValue.Flag(m_dicValue, "BeamIsRainCon");
        }

        public bool BeamIsSteel()
        {
            return Hi_SpreValue.Flag(m_dicValue, "BeamIsSteel");
        }

        /// <summary>
        /// Although named like a flag, this returns the rounded number, so values other than 0 and
        /// 1 are kept.
        /// </summary>
        public int BeamIsTiaofu()
        {
            return Hi_SpreValue.Int(m_dicValue, "BeamIsTiaofu");
        }

        public bool BeamIsZhuanHuan()
        {
            return Hi_SpreValue.Flag(m_dicValue, "BeamIsZhuanHuan");
        }

        public bool BeamIsZuHe()
        {
            return Hi_SpreValue.Flag(m_dicValue, "BeamIsZuHe");
        }

        public string BeamMainStl()
        {
            return Hi_SpreValue.Text(m_dicValue, "BeamMainStl");
        }

        /// <summary>
        /// A value that is not a number in invariant format, such as "1,5x", makes double.Parse
        /// throw.
        /// </summary>
        public double BeamNiuZhuanCoef()
        {
            return Hi_SpreValue.Dbl(m_dicValue, "BeamNiuZhuanCoef");
        }

        /// <summary>
        /// Reads two numbers from BeamRest; the cast truncates toward zero, so "2.7 -1.6" gives 2
        /// and -1, and a missing second value gives 0.
        /// </summary>
        public void BeamRest(ref int nStart, ref int nEnd)
        {
            double[] adValue = Hi_SpreValue.Nums(m_dicValue, "BeamRest", 2);
            nStart = (int)adValue[0];
            nEnd = (int)adValue[1];
        }

        public string BeamSteelGrade()
        {
            return Hi_SpreValue.Text(m_dicValue, "BeamSteelGrade");
        }

        public string BeamSteelRibGrade()
        {
            return Hi_SpreValue.Text(m_dicValue, "BeamSteelRibGrade");
        }

        /// <summary>
        /// The stored number is rounded half to even, e.g. "25.5" gives 26 and "24.5" gives 24.
        /// </summary>
        public int BeamStlCover()
        {
            return Hi_SpreValue.Int(m_dicValue, "BeamStlCover");
        }

        public double BeamTiaoFuCoef()
        {
            return Hi_SpreValue.Dbl(m_dicValue, "BeamTiaoFuCoef");
        }

        public int BeamWallStlType()
        {
            return Hi_SpreValue.Int(m_dicValue, "BeamWallStlType");
        }

        public bool IsBeamSolid()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsBeamSolid");
        }

        public double BeamMianwai()
        {
            return Hi_SpreValue.Dbl(m_dicValue, "BeamMianwai");
        }

        /// <summary>
        /// The doubles are narrowed to float, so digits beyond float precision are lost; "0.5"
        /// alone gives 0.5 and 0.
        /// </summary>
        public void BeamRigid(ref float fStart, ref float fEnd)
        {
            double[] adValue = Hi_SpreValue.Nums(m_dicValue, "BeamRigid", 2);
            fStart = (float)adValue[0];
            fEnd = (float)adValue[1];
        }

        /// <summary>
        /// Same two-value layout as BeamRigid, read from the BeamDKF entry.
        /// </summary>
        public void BeamDKF(ref float fStart, ref float fEnd)
        {
            double[] adValue = Hi_SpreValue.Nums(m_dicValue, "BeamDKF", 2);
            fStart = (float)adValue[0];
            fEnd = (float)adValue[1];
        }

        public double BeamHHZJXS()
        {
            return Hi_SpreValue.Dbl(m_dicValue, "BeamHHZJXS");
        }

        public double BeamHHGEXS()
        {
            return Hi_SpreValue.Dbl(m_dicValue, "BeamHHGEXS");
        }

        public bool IsBeamEnvelope()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsBeamEnvelope");
        }

        public double BeamEta()
        {
            return Hi_SpreValue.Dbl(m_dicValue, "BeamEta");
        }

        public bool IsBeamAd()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsBeamAd");
        }

        /// <summary>
        /// Returned as the rounded stored number; the code attaches no meaning to particular
        /// values.
        /// </summary>
        public int BeamPerformType()
        {
            return Hi_SpreValue.Int(m_dicValue, "BeamPerformType");
        }
    }
}
