/*
 * Holds one wall column's attributes as strings in m_dicValue and converts each to a typed value
 * only when its getter is called, through the Hi_SpreValue helpers Flag, Dbl, Int and Text. Every
 * getter passes its own method name as the key. Whatever fills m_dicValue must therefore store
 * each attribute under exactly that name. Nothing is cached, so each call reads and converts the
 * stored string again.
 */
using System.Collections.Generic;

namespace RevitData
{
    /// <summary>
    /// The pre-processing attributes of one wall column.
    /// </summary>
    public class Hi_SpreWallColumnInfo
    {
        //属性值，按取值方法名
        internal Dictionary<string, string> m_dicValue = new Dictionary<string, string>();

        /// <summary>
        /// The key string must stay identical to the method name. Renaming one without the other
        /// makes the lookup hit a different entry, and the result is then whatever Flag gives for
        /// that key.
        /// </summary>
        public bool IsEDUAL()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsEDUAL");
        }

        public bool IsEKZ()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsEKZ");
        }

        public bool IsESHORT()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsESHORT");
        }

        public bool IsEWBASEOUT()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsEWBASEOUT");
        }

        public bool IsEWLINKONG()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsEWLINKONG");
        }

        public bool IsEWQITI()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsEWQITI");
        }

        public bool IsWCAd()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsWCAd");
        }

        public bool IsWCEnvelope()
        {
            return Hi_SpreValue.Flag(m_dicValue, "IsWCEnvelope");
        }

        /// <summary>
        /// Dbl turns the stored string into a double. Getters that return a double all go through
        /// it in the same way.
        /// </summary>
        public double LinKongLoad()
        {
            return Hi_SpreValue.Dbl(m_dicValue, "LinKongLoad");
        }

        /// <summary>
        /// Text hands back the stored string for this key, with no numeric conversion.
        /// </summary>
        public string WallColumnConcreteGrade()
        {
            return Hi_SpreValue.Text(m_dicValue, "WallColumnConcreteGrade");
        }

        public string WallColumnDsStl()
        {
            return Hi_SpreValue.Text(m_dicValue, "WallColumnDsStl");
        }

        public double WallColumnEta()
        {
            return Hi_SpreValue.Dbl(m_dicValue, "WallColumnEta");
        }

        public string WallColumnGZKZDJ()
        {
            return Hi_SpreValue.Text(m_dicValue, "WallColumnGZKZDJ");
        }

        public double WallColumnHHGEXS()
        {
            return Hi_SpreValue.Dbl(m_dicValue, "WallColumnHHGEXS");
        }

        public double WallColumnHHZJXS()
        {
            return Hi_SpreValue.Dbl(m_dicValue, "WallColumnHHZJXS");
        }

        /// <summary>
        /// This flag and WallColumnIsSteel are read from separate keys. Nothing here keeps them
        /// consistent with each other.
        /// </summary>
        public bool WallColumnIsConcrete()
        {
            return Hi_SpreValue.Flag(m_dicValue, "WallColumnIsConcrete");
        }

        public bool WallColumnIsSteel()
        {
            return Hi_SpreValue.Flag(m_dicValue, "WallColumnIsSteel");
        }

        public string WallColumnKZDJ()
        {
            return Hi_SpreValue.Text(m_dicValue, "WallColumnKZDJ");
        }

        public string WallColumnMainStl()
        {
            return Hi_SpreValue.Text(m_dicValue, "WallColumnMainStl");
        }

        /// <summary>
        /// Int is the conversion for whole-number attributes. This getter and WallColumnStlCover
        /// are the only ones that use it.
        /// </summary>
        public int WallColumnPerformType()
        {
            return Hi_SpreValue.Int(m_dicValue, "WallColumnPerformType");
        }

        public double WallColumnRou()
        {
            return Hi_SpreValue.Dbl(m_dicValue, "WallColumnRou");
        }

        public string WallColumnSteelGrade()
        {
            return Hi_SpreValue.Text(m_dicValue, "WallColumnSteelGrade");
        }

        public int WallColumnStlCover()
        {
            return Hi_SpreValue.Int(m_dicValue, "WallColumnStlCover");
        }

        public double WallColumnStlThick()
        {
            return Hi_SpreValue.Dbl(m_dicValue, "WallColumnStlThick");
        }

        public string WallColumnVDsStl()
        {
            return Hi_SpreValue.Text(m_dicValue, "WallColumnVDsStl");
        }

        /// <summary>
        /// This is the last getter. Any new attribute needs both a key in m_dicValue and a getter
        /// whose name matches that key.
        /// </summary>
        public string WallEdgeHoopStl()
        {
            return Hi_SpreValue.Text(m_dicValue, "WallEdgeHoopStl");
        }
    }
}
