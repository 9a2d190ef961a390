/*
 * Gives the attribute texts of one column as typed values: each getter reads the entry named after
 * itself through Hi_SpreValue, with "", 0 or false for a missing name. The dictionary comes from
 * Hi_LoadSpre.ReturnSpreColumnInfoByMdlNo for kind Column and slot 0 and is shared with that
 * loader. The ref getters split one entry into several numbers, fill missing positions with 0, and
 * narrow or truncate them to the parameter type.
 */
using System.Collections.Generic;

namespace RevitData
{
    /// <summary>
    /// The pre-processing attributes of one column.
    /// </summary>
    public class Hi_SpreColumnInfo
    {
        //属性值，按取值方法名
        internal Dictionary<string, string> m_dicValue = new Dictionary<string, string>();

        /// <summary>
        /// ColumnCL holds six numbers in parameter order; e.g. "0.1 0.2" gives fAsia 0.1, fAsic 0.2
        /// and zero for the other four, each narrowed to float.
        /// </summary>
        public void ColumnCL(ref float fAsia, ref float fAsic, ref float fCax, ref float fCay, ref float fCdx, ref float fCdy)
        {
            double[] adValue = Hi_SpreValue.Nums(m_dicValue, "ColumnCL", 6);
            fAsia = (float)adValue[0];
            fAsic = (float)adValue[1];
            fCax = (float)adValue[2];
            fCay = (float)adValue[3];
            fCdx = (float)adValue[4];
            fCdy = (float)adValue[5];
        }

        /// <summary>
        /// Nonzero after rounding counts as true, so "1" and "-1" both read true.
        /// </summary>
        public bool ColumnBK()
        {
            return Hi_SpreValue.Flag(m_dicValue, "ColumnBK");
        }

        public string ColumnConcreteGrade()
        {
            return Hi_SpreValue.Text(m_dicValue, "ColumnConcreteGrade");
        }

        public double ColumnEta()
        {
            return Hi_SpreValue.Dbl(m_dicValue, "ColumnEta");
        }

        public string ColumnGZKZDJ()
        {
            return Hi_SpreValue.Text(m_dicValue, "ColumnGZKZDJ");
        }

        public double ColumnHHGEXS()
        {
            return Hi_SpreValue.Dbl(m_dicValue, "ColumnHHGEXS");
        }

        public double ColumnHHZJXS()
        {
            return Hi_SpreValue.Dbl(m_dicValue, "ColumnHHZJXS");
        }

        public string ColumnHoopStl()
        {
            return Hi_SpreValue.Text(m_dicValue, "ColumnHoopStl");
        }

        public bool ColumnIsConcrete()
        {
            return Hi_SpreValue.Flag(m_dicValue, "ColumnIsConcrete");
        }

        public bool ColumnIsRainCon()
        {
            return Hi_SpreValue.Flag(m_dicValue, "ColumnIsRainCon");
        }

        public bool ColumnIsSteel()
        {
            return Hi_SpreValue.Flag(m_dicValue, "ColumnIsSteel");
        }

        public string ColumnKZDJ()
        {
            return Hi_SpreValue.Text(m_dicValue, "ColumnKZDJ");
        }

        public string ColumnMainStl()
        {
            return Hi_SpreValue.Text(m_dicValue, "ColumnMainStl");
        }

        /// <summary>
        /// Returns the rounded number itself; a missing entry gives 0.
        /// </summary>
        public int ColumnPerformType()
        {
            return Hi_SpreValue.Int(m_dicValue, "ColumnPerformType");
        }

        /// <summary>
        /// Truncation toward zero, not rounding, turns "1.9 -0.5" into 1 and 0 here, unlike the Int
        /// getters.
        /// </summary>
        public void ColumnRest(ref int nTop, ref int nBottom)
        {
            double[] adValue = Hi_SpreValue.Nums(m_dicValue, "ColumnRest", 2);
            nTop = (int)adValue[0];
            nBottom = (int)adValue[1];
        }

        /// <summary>
        /// The first stored number is the bottom value and the second is the top.
        /// </summary>
        public void ColumnRigid(ref float fBottom, ref float fTop)
        {
            double[] adValue = Hi_SpreValue.Nums(m_dicValue, "ColumnRigid", 2);
            fBottom = (float)adValue[0];
            fTop = (float)adValue[1];
        }

        /// <summary>
        /// The first stored number goes to fX and the second to fY.
        /// </summary>
        public void ColumnShear(ref float fX, ref float fY)
        {
            double[] adValue = Hi_SpreValue.Nums(m_dicValue, "ColumnShear", 2);
            fX = (float)adValue[0];
            fY = (float)adValue[1];
        }

        public string ColumnSteelGrade()
        {
            return Hi_SpreValue.Text(m_dicValue, "ColumnSteelGrade");
        }

        public string ColumnSteelRibGrade()
        {
            return Hi_SpreValue.Text(m_dicValue, "ColumnSteelRibGrade");
        }

        /// <summary>
        /// Rounded half to even, e.g. "30.5" gives 30.
        /// </summary>
        public int ColumnStlCover()
        {
            return Hi_SpreValue.Int(m_dicValue, "ColumnStlCover");
        }

        /// <summary>
        /// An entry that is present but empty also reads as 0, since Text returns it unchanged and
        /// Dbl tests for "".
        /// </summary>
        public double ColumnZYBZJ()
        {
            return Hi_SpreValue.Dbl(m_dicValue, "ColumnZYBZJ");
        }

        public bool IsColmEnvelope()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsColmEnvelope");
        }

        public bool IsColumnAd()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsColumnAd");
        }

        public bool IsColumnSolid()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsColumnSolid");
        }

        public bool IsJIAOZHU()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsJIAOZHU");
        }

        public bool IsMENGANGZHU()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsMENGANGZHU");
        }

        public bool IsSPZH()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsSPZH");
        }

        public bool IsZCZZ()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsZCZZ");
        }

        /// <summary>
        /// Text that does not parse as a number, such as "yes", makes this throw rather than return
        /// false.
        /// </summary>
        public bool IsZHUANHUANZHU()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsZHUANHUANZHU");
        }
    }
}
