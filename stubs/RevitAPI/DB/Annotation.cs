// Part of the Revit stand-in (stubs/RevitAPI): detail curves, line styles, text and other
// annotation elements of Autodesk.Revit.DB. Nothing is drawn; they hold their data.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class Color
    {
        private byte m_nRed;
        private byte m_nGreen;
        private byte m_nBlue;

        public Color(byte red, byte green, byte blue)
        {
            m_nRed = red;
            m_nGreen = green;
            m_nBlue = blue;
        }

        /// <summary>
        /// Red, Green and Blue are read-only in this stub; Revit's Color lets each of them be set.
        /// </summary>
        public byte Red
        {
            get { return m_nRed; }
        }

        public byte Green
        {
            get { return m_nGreen; }
        }

        public byte Blue
        {
            get { return m_nBlue; }
        }
    }

    /// <summary>
    /// Only Projection exists in this stub; Revit also has Cut.
    /// </summary>
    public enum GraphicsStyleType
    {
        Projection
    }

    /// <summary>
    /// The projection style of a category; a line style is the style of a Lines subcategory.
    /// </summary>
    public partial class GraphicsStyle : Element
    {
        internal GraphicsStyle(Document doc) : base(doc)
        {
        }

        public Category GraphicsStyleCategory
        {
            get { return m_category; }
        }
    }

    public partial class CurveElement : Element
    {
        internal Element m_lineStyle;

        internal CurveElement(Document doc) : base(doc)
        {
        }

        public Curve GeometryCurve
        {
            get { return ((LocationCurve)m_location).Curve; }
        }

        /// <summary>
        /// The line style, a GraphicsStyle.
        /// </summary>
        public Element LineStyle
        {
            get { return m_lineStyle; }
            set
            {
                Modify();
                // Any element is accepted here; Revit refuses an element that is not a line style
                // valid for this curve.
                m_lineStyle = value;
            }
        }
    }

    public partial class DetailCurve : CurveElement
    {
        internal DetailCurve(Document doc) : base(doc)
        {
        }
    }

    public partial class DetailCurveArray : IEnumerable
    {
        private List<DetailCurve> m_lstCurve = new List<DetailCurve>();

        public void Append(DetailCurve item)
        {
            m_lstCurve.Add(item);
        }

        public IEnumerator GetEnumerator()
        {
            return m_lstCurve.GetEnumerator();
        }
    }

    public partial class TextElement : Element
    {
        internal TextElement(Document doc) : base(doc)
        {
        }

        /// <summary>
        /// Text height in feet on the printed sheet: the type's TEXT_SIZE.
        /// </summary>
        public double Height
        {
            get
            {
                Element type = m_doc.GetElement(m_idType);
                Parameter para = type == null ? null : type.get_Parameter(BuiltInParameter.TEXT_SIZE);
                return para == null ? 0 : para.AsDouble();
            }
        }
    }

    public partial class TextNote : TextElement
    {
        internal TextNote(Document doc) : base(doc)
        {
        }

        public TextNoteType TextNoteType
        {
            get { return m_doc.GetElement(m_idType) as TextNoteType; }
            set
            {
                Modify();
                m_idType = value.Id;
            }
        }
    }

    public partial class TextNoteType : ElementType
    {
        internal TextNoteType(Document doc) : base(doc)
        {
        }
    }

    public partial class Dimension : Element
    {
        internal Dimension(Document doc) : base(doc)
        {
        }
    }

    public partial class DimensionType : ElementType
    {
        internal DimensionType(Document doc) : base(doc)
        {
        }
    }

    public partial class FilledRegionType : ElementType
    {
        internal FilledRegionType(Document doc) : base(doc)
        {
        }
    }
}
