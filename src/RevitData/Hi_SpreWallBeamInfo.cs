/*
 * Gives the attribute texts of one wall beam as typed values, each getter reading the entry named
 * after itself through Hi_SpreValue, with "", 0 or false for a missing name. The dictionary is the
 * one Hi_LoadSpre.ReturnSpreWBInfoByMdlNo found for kind WallBeam and slot 0, shared with that
 * loader. Every value here is a single entry; none is split into several numbers.
 */
using System.Collections.Generic;

namespace RevitData
{
    /// <summary>
    /// The pre-processing attributes of one wall beam.
    /// </summary>
    public class Hi_SpreWallBeamInfo
    {
        //属性值，按取值方法名
        internal Dictionary<string, string> m_dicValue = new Dictionary<string, string>();

        /// <summary>
        /// True when the stored number rounds to nonzero; a missing entry reads false.
        /// </summary>
        public bool IsWBAd()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsWBAd");
        }

        public bool IsWBEnvelope()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsWBEnvelope");
        }

        public bool IsWBSolid()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsWBSolid");
        }

        public string WallBeamConcreteGrade()
        {
            return Hi_SpreValue.Text(m_dicValue, "WallBeamConcreteGrade");
        }

        public double WallBeamEta()
        {
            return Hi_SpreValue.Dbl(m_dicValue, "WallBeamEta");
        }

        public double WallBeamGDZJ()
        {
            return Hi_SpreValue.Dbl(m_dicValue, "WallBeamGDZJ");
        }

        public string WallBeamGZKZDJ()
        {
            return Hi_SpreValue.Text(m_dicValue, "WallBeamGZKZDJ");
        }

        public double WallBeamHHGEXS()
        {
            return Hi_SpreValue.Dbl(m_dicValue, "WallBeamHHGEXS");
        }

        public double WallBeamHHZJXS()
        {
            return Hi_SpreValue.Dbl(m_dicValue, "WallBeamHHZJXS");
        }

        public string WallBeamHoopStl()
        {
            return Hi_SpreValue.Text(m_dicValue, "WallBeamHoopStl");
        }

        public bool WallBeamIsConcrete()
        {
            return Hi_SpreValue.Flag(m_dicValue, "WallBeamIsConcrete");
        }

        public bool WallBeamIsSteel()
        {
            return Hi_SpreValue.Flag(m_dicValue, "WallBeamIsSteel");
        }

        public string WallBeamKZDJ()
        {
            return Hi_SpreValue.Text(m_dicValue, "WallBeamKZDJ");
        }

        /// <summary>
        /// Raw text, "" when missing; no parsing is done.
        /// </summary>
        public string WallBeamMainStl()
        {
            return Hi_SpreValue.Text(m_dicValue, "WallBeamMainStl");
        }

        public int WallBeamPerformType()
        {
            return Hi_SpreValue.Int(m_dicValue, "WallBeamPerformType");
        }

        public string WallBeamSteelGrade()
        {
            return Hi_SpreValue.Text(m_dicValue, "WallBeamSteelGrade");
        }

        /// <summary>
        /// An empty entry reads as 0, just like a missing one.
        /// </summary>
        public int WallBeamStlCover()
        {
            return Hi_SpreValue.Int(m_dicValue, "WallBeamStlCover");
        }

        /// <summary>
        /// Kept as a double, not rounded, so "1.5" stays 1.5.
        /// </summary>
        public double WallBeamStlThick()
        {
            return Hi_SpreValue.Dbl(m_dicValue, "WallBeamStlThick");
        }

        /// <summary>
        /// Rounded to an int half to even, so "1.5" and "2.5" both give 2.
        /// </summary>
        public int WallBeamStlType()
        {
            return Hi_SpreValue.Int(m_dicValue, "WallBeamStlType");
        }
    }
}
