// Part of the Revit stand-in (stubs/RevitAPI): parameters of Autodesk.Revit.DB.
// Lengths are stored in feet, as in Revit.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public enum StorageType
    {
        Integer,
        Double,
        String,
        ElementId
    }

    public enum ParameterType
    {
        Text,
        Integer,
        Number,
        Length,
        YesNo
    }

    public enum BuiltInParameterGroup
    {
        PG_DATA = -5000100,
        PG_ADSK_MODEL_PROPERTIES = -5000300
    }

    public enum BuiltInParameter
    {
        INVALID = -1,
        TEXT_SIZE = -1001001,
        TEXT_FONT,
        TEXT_WIDTH_SCALE,
        TEXT_STYLE_BOLD,
        TEXT_STYLE_UNDERLINE,
        TEXT_BACKGROUND,
        LEVEL_IS_STRUCTURAL = -1002001,
        INSTANCE_REFERENCE_LEVEL_PARAM,
        FAMILY_BASE_LEVEL_PARAM,
        FAMILY_BASE_LEVEL_OFFSET_PARAM,
        FAMILY_TOP_LEVEL_PARAM,
        FAMILY_TOP_LEVEL_OFFSET_PARAM,
        WALL_BASE_CONSTRAINT,
        WALL_BASE_OFFSET,
        WALL_HEIGHT_TYPE,
        WALL_TOP_OFFSET,
        WALL_USER_HEIGHT_PARAM,
        LEVEL_PARAM,
        FLOOR_ATTR_THICKNESS_PARAM,
        LINE_COLOR
    }

    /// <summary>
    /// The name (and kind) of a parameter.
    /// </summary>
    public partial class Definition
    {
        private string m_strName;

        internal Definition(string strName)
        {
            m_strName = strName;
        }

        public string Name
        {
            get { return m_strName; }
        }
    }

    /// <summary>
    /// A group of definitions in a shared parameter file.
    /// </summary>
    public partial class DefinitionGroup
    {
        private string m_strName;

        internal DefinitionGroup(string strName)
        {
            m_strName = strName;
        }

        public string Name
        {
            get { return m_strName; }
        }
    }

    /// <summary>
    /// A value on an element.
    /// </summary>
    public partial class Parameter
    {
        private Element m_owner;
        private Definition m_def;
        private StorageType m_st;
        private BuiltInParameter m_bip;
        private object m_value;
        internal bool m_bSetSinceOpen;        // set through Set() since the document was opened

        internal Parameter(Element owner, string strName, StorageType st, BuiltInParameter bip, object value, bool bLength)
        {
            m_owner = owner;
            m_def = new Definition(strName);
            m_def.m_paraType = bLength ? ParameterType.Length : st == StorageType.Double ? ParameterType.Number
                : st == StorageType.Integer ? ParameterType.Integer : ParameterType.Text;
            m_st = st;
            m_bip = bip;
            m_value = value;
        }

        internal Parameter CopyTo(Element owner)
        {
            return new Parameter(owner, m_def.Name, m_st, m_bip, m_value, IsLength);
        }

        // A length: stored in feet, shown in mm.
        internal bool IsLength
        {
            get { return m_def.ParameterType == ParameterType.Length; }
        }

        public Definition Definition
        {
            get { return m_def; }
        }

        public StorageType StorageType
        {
            get { return m_st; }
        }

        public bool IsReadOnly
        {
            get { return false; }   // the model's parameters are all writable
        }

        internal BuiltInParameter BuiltInParameter
        {
            get { return m_bip; }
        }

        public string AsString()
        {
            return m_st == StorageType.String ? (string)m_value : null;
        }

        public int AsInteger()
        {
            return m_st == StorageType.Integer && m_value != null ? (int)m_value : 0;
        }

        public double AsDouble()
        {
            return m_st == StorageType.Double && m_value != null ? (double)m_value : 0;
        }

        public ElementId AsElementId()
        {
            return m_st == StorageType.ElementId && m_value != null ? (ElementId)m_value : ElementId.InvalidElementId;
        }

        /// <summary>
        /// The value as Revit shows it: lengths in mm, element ids as the element's name.
        /// </summary>
        public string AsValueString()
        {
            switch (m_st)
            {
                case StorageType.Double:
                    double dValue = IsLength ? AsDouble() * ModelFile.FT : AsDouble();
                    // The text is fixed to millimetres with up to three decimals and invariant
                    // culture; Revit formats the value by the document's unit settings.
                    return dValue.ToString("0.###", CultureInfo.InvariantCulture);
                case StorageType.Integer:
                    return AsInteger().ToString(CultureInfo.InvariantCulture);
                case StorageType.String:
                    return AsString();
                case StorageType.ElementId:
                    Element elem = m_owner.Document.GetElement(AsElementId());
                    return elem == null ? "" : elem.Name;
            }
            return null;
        }

        public bool Set(string value)
        {
            return SetValue(StorageType.String, value);
        }

        public bool Set(int value)
        {
            return SetValue(StorageType.Integer, value);
        }

        public bool Set(double value)
        {
            return SetValue(StorageType.Double, value);
        }

        /// <summary>
        /// Stores a value without a transaction and without marking it as set (model loading).
        /// </summary>
        internal void Store(object value)
        {
            m_value = value;
        }

        private bool SetValue(StorageType st, object value)
        {
            if (st != m_st)
                return false;

            m_owner.Modify();
            m_value = value;
            m_bSetSinceOpen = true;
            return true;
        }

        /// <summary>
        /// The name Revit shows for a built-in parameter, and whether it is a length.
        /// </summary>
        internal static string BuiltInName(BuiltInParameter bip, out bool bLength)
        {
            bLength = false;
            switch (bip)
            {
                case BuiltInParameter.TEXT_SIZE: bLength = true; return "文字大小";
                case BuiltInParameter.TEXT_FONT: return "Text Font";
                case BuiltInParameter.TEXT_WIDTH_SCALE: return "Width Factor";
                case BuiltInParameter.TEXT_STYLE_BOLD: return "Bold";
                case BuiltInParameter.TEXT_STYLE_UNDERLINE: return "Underline";
                case BuiltInParameter.TEXT_BACKGROUND: return "Background";
                case BuiltInParameter.LEVEL_IS_STRUCTURAL: return "Structural";
                case BuiltInParameter.INSTANCE_REFERENCE_LEVEL_PARAM: return "Reference Level";
                case BuiltInParameter.FAMILY_BASE_LEVEL_PARAM: return "Base Level";
                case BuiltInParameter.FAMILY_BASE_LEVEL_OFFSET_PARAM: bLength = true; return "Base Offset";
                case BuiltInParameter.FAMILY_TOP_LEVEL_PARAM: return "Top Level";
                case BuiltInParameter.FAMILY_TOP_LEVEL_OFFSET_PARAM: bLength = true; return "Top Offset";
                case BuiltInParameter.WALL_BASE_CONSTRAINT: return "Base Constraint";
                case BuiltInParameter.WALL_BASE_OFFSET: bLength = true; return "Base Offset";
                case BuiltInParameter.WALL_HEIGHT_TYPE: return "Top Constraint";
                case BuiltInParameter.WALL_TOP_OFFSET: bLength = true; return "Top Offset";
                case BuiltInParameter.WALL_USER_HEIGHT_PARAM: bLength = true; return "Unconnected Height";
                case BuiltInParameter.LEVEL_PARAM: return "Level";
                case BuiltInParameter.FLOOR_ATTR_THICKNESS_PARAM: bLength = true; return "Thickness";
            }
            return bip.ToString();
        }
    }

    /// <summary>
    /// The parameters of an element.
    /// </summary>
    public partial class ParameterSet : IEnumerable<Parameter>
    {
        private List<Parameter> m_lstPara;

        internal ParameterSet(List<Parameter> lstPara)
        {
            m_lstPara = lstPara;
        }

        public IEnumerator<Parameter> GetEnumerator()
        {
            return m_lstPara.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
