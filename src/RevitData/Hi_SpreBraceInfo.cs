/*
 * Gives the attribute texts of one brace as typed values, each getter reading the entry named
 * after itself, with Hi_SpreValue's defaults for missing names. Its dictionary is the one
 * Hi_LoadSpre.ReturnSpreBraceInfoByMdlNo found for kind Brace and slot 0. Multi-value entries hold
 * space- or tab-separated numbers that are split in argument order.
 */
using System.Collections.Generic;

namespace RevitData
{
    /// <summary>
    /// The pre-processing attributes of one brace.
    /// </summary>
    public class Hi_SpreBraceInfo
    {
        //属性值，按取值方法名
        internal Dictionary<string, string> m_dicValue = new Dictionary<string, string>();

        /// <summary>
        /// BraceCL holds four numbers mapped in order to fCax, fCay, fCdx and fCdy; e.g. "1 2 3"
        /// gives 1, 2, 3 and 0, and any fifth value is ignored.
        /// </summary>
        public void BraceCL(ref float fCax, ref float fCay, ref float fCdx, ref float fCdy)
        {
            double[] adValue = Hi_SpreValue.Nums(m_dicValue, "BraceCL", 4);
            fCax = (float)adValue[0];
            fCay = (float)adValue[1];
            fCdx = (float)adValue[2];
            fCdy = (float)adValue[3];
        }

        public string BraceConcreteGrade()
        {
            return Hi_SpreValue.Text(m_dicValue, "BraceConcreteGrade");
        }

        /// <summary>
        /// A missing or empty entry gives 0; otherwise the text is parsed with the invariant
        /// culture.
        /// </summary>
        public double BraceEta()
        {
            return Hi_SpreValue.Dbl(m_dicValue, "BraceEta");
        }

        public string BraceGZKZDJ()
        {
            return Hi_SpreValue.Text(m_dicValue, "BraceGZKZDJ");
        }

        public double BraceHHGEXS()
        {
            return Hi_SpreValue.Dbl(m_dicValue, "BraceHHGEXS");
        }

        public double BraceHHZJXS()
        {
            return Hi_SpreValue.Dbl(m_dicValue, "BraceHHZJXS");
        }

        public string BraceHoopStl()
        {
            return Hi_SpreValue.Text(m_dicValue, "BraceHoopStl");
        }

        public bool BraceIsConcrete()
        {
            return Hi_SpreValue.Flag(m_dicValue, "BraceIsConcrete");
        }

        public bool BraceIsRainCon()
        {
            return Hi_SpreValue.Flag(m_dicValue, "BraceIsRainCon");
        }

        public bool BraceIsSteel()
        {
            return Hi_SpreValue.Flag(m_dicValue, "BraceIsSteel");
        }

        public string BraceKZDJ()
        {
            return Hi_SpreValue.Text(m_dicValue, "BraceKZDJ");
        }

        public string BraceMainStl()
        {
            return Hi_SpreValue.Text(m_dicValue, "BraceMainStl");
        }

        /// <summary>
        /// The stored number is rounded half to even, e.g. "1.5" gives 2 and "2.5" gives 2.
        /// </summary>
        public int BracePerformType()
        {
            return Hi_SpreValue.Int(m_dicValue, "BracePerformType");
        }

        /// <summary>
        /// The first stored number goes to nTop and the second to nBottom, each truncated toward
        /// zero.
        /// </summary>
        public void BraceRest(ref int nTop, ref int nBottom)
        {
            double[] adValue = Hi_SpreValue.Nums(m_dicValue, "BraceRest", 2);
            nTop = (int)adValue[0];
            nBottom = (int)adValue[1];
        }

        public string BraceSteelGrade()
        {
            return Hi_SpreValue.Text(m_dicValue, "BraceSteelGrade");
        }

        public string BraceSteelRibGrade()
        {
            return Hi_SpreValue.Text(m_dicValue, "BraceSteelRibGrade");
        }

        /// <summary>
        /// Rounded like every Int getter, so "20.4" reads as 20.
        /// </summary>
        public int BraceStlCover()
        {
            return Hi_SpreValue.Int(m_dicValue, "BraceStlCover");
        }

        public bool IsBraceAd()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsBraceAd");
        }

        public bool IsBraceEnvelope()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsBraceEnvelope");
        }

        public bool IsBraceSolid()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsBraceSolid");
        }

        /// <summary>
        /// Unlike the other Is getters, this returns the raw text, "" when missing, not a parsed
        /// flag.
        /// </summary>
        public string IsBraceTruss()
        {
            return Hi_SpreValue.Text(m_dicValue, "IsBraceTruss");
        }

        /// <summary>
        /// True for any stored number that rounds to nonzero; a missing entry reads false.
        /// </summary>
        public bool IsJIAOZHUC()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsJIAOZHUC");
        }

        public bool IsKUANGZHIC()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsKUANGZHIC");
        }

        public bool IsPUTONGXC()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsPUTONGXC");
        }

        public bool IsRENZIC()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsRENZIC");
        }

        public bool IsSHIZC()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsSHIZC");
        }

        public bool IsZHUANHUANC()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsZHUANHUANC");
        }
    }
}
