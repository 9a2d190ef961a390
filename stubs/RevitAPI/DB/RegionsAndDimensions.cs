// Part of the Revit stand-in (stubs/RevitAPI): filled regions and their types, curve loops,
// references, linear dimensions and their types of Autodesk.Revit.DB, and
// Document.Create.NewDimension. Nothing is drawn; they hold their data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// A loop of curves, each starting where the one before ends.
    /// </summary>
    public partial class CurveLoop : IEnumerable<Curve>
    {
        private List<Curve> m_lstCurve = new List<Curve>();

        public void Append(Curve curve)
        {
            if (m_lstCurve.Count > 0 && !m_lstCurve[m_lstCurve.Count - 1].GetEndPoint(1).IsAlmostEqualTo(curve.GetEndPoint(0), 1e-6))
                throw new ArgumentException("The curve is not contiguous with the loop.");
            m_lstCurve.Add(curve);
        }

        public bool IsOpen()
        {
            return m_lstCurve.Count == 0 || !m_lstCurve[m_lstCurve.Count - 1].GetEndPoint(1).IsAlmostEqualTo(m_lstCurve[0].GetEndPoint(0), 1e-6);
        }

        public IEnumerator<Curve> GetEnumerator()
        {
            return m_lstCurve.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public partial class FilledRegionType : ElementType
    {
        internal Color m_colorFore = new Color(0, 0, 0);

        public Color ForegroundPatternColor
        {
            set
            {
                Modify();
                m_colorFore = value;
            }
        }
    }

    /// <summary>
    /// A view-specific region filled with its type's pattern.
    /// </summary>
    public partial class FilledRegion : Element
    {
        internal FilledRegion(Document doc) : base(doc)
        {
        }

        public static FilledRegion Create(Document document, ElementId typeId, ElementId viewId, IList<CurveLoop> boundaries)
        {
            if (!(document.GetElement(typeId) is FilledRegionType))
                throw new ArgumentException("typeId is not a filled region type.");
            if (boundaries.Count == 0 || boundaries.Any(l => l.IsOpen()))
                throw new ArgumentException("The boundaries must be closed loops.");
            FilledRegion fr = new FilledRegion(document);
            fr.m_category = document.Settings.Categories.get_Item(BuiltInCategory.OST_DetailComponents);
            fr.m_idType = typeId;
            fr.m_idOwnerView = viewId;
            document.AddElement(fr);
            return fr;
        }
    }

    /// <summary>
    /// A reference to an element's geometry; here the element as a whole.
    /// </summary>
    public partial class Reference
    {
        public Reference(Element element)
        {
            ElementId = element.Id;
        }

        public ElementId ElementId { get; private set; }
    }

    public partial class ReferenceArray : IEnumerable
    {
        private List<Reference> m_lstRef = new List<Reference>();

        public void Append(Reference reference)
        {
            m_lstRef.Add(reference);
        }

        public int Size
        {
            get { return m_lstRef.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return m_lstRef.GetEnumerator();
        }
    }

    public enum DimensionStyleType
    {
        Linear
    }

    public partial class DimensionType : ElementType
    {
        internal DimensionStyleType m_styleType = DimensionStyleType.Linear;

        public DimensionStyleType StyleType
        {
            get { return m_styleType; }
        }
    }

    /// <summary>
    /// A linear dimension between references; ValueOverride replaces the measured text.
    /// </summary>
    public partial class Dimension : Element
    {
        internal ReferenceArray m_refs;
        internal string m_strOverride = "";

        public ReferenceArray References
        {
            get { return m_refs; }
        }

        public string ValueOverride
        {
            get { return m_strOverride; }
            set
            {
                Modify();
                m_strOverride = value ?? "";
            }
        }
    }

    internal partial class ModelFile
    {
        /// <summary>
        /// A new document also holds the filled region type "Solid Black" and the linear dimension
        /// type "Linear - 2.5mm Arial".
        /// </summary>
        private void AddRegionAndDimensionTypes()
        {
            FilledRegionType frt = new FilledRegionType(m_doc);
            frt.m_strName = "Solid Black";
            frt.m_category = Cat(BuiltInCategory.OST_DetailComponents);
            m_doc.AddElement(frt);

            DimensionType dt = new DimensionType(m_doc);
            dt.m_strName = "Linear - 2.5mm Arial";
            dt.m_category = Cat(BuiltInCategory.OST_Dimensions);
            dt.AddParameter(BuiltInParameter.LINE_COLOR, StorageType.Integer, 0);
            dt.AddParameter(BuiltInParameter.TEXT_SIZE, StorageType.Double, 2.5 / FT);
            dt.AddParameter(BuiltInParameter.TEXT_FONT, StorageType.String, "Arial");
            dt.AddParameter(BuiltInParameter.TEXT_WIDTH_SCALE, StorageType.Double, 1.0);
            m_doc.AddElement(dt);
        }
    }
}

namespace Autodesk.Revit.Creation
{
    public partial class Document
    {
        /// <summary>
        /// A dimension owned by the view between at least two references; the line is not kept.
        /// </summary>
        public Dimension NewDimension(View view, Line line, ReferenceArray references, DimensionType dimensionType)
        {
            if (references.Size < 2)
                throw new ArgumentException("A dimension needs at least two references.");
            Dimension dim = new Dimension(m_doc);
            dim.m_category = m_doc.Settings.Categories.get_Item(BuiltInCategory.OST_Dimensions);
            dim.m_idType = dimensionType.Id;
            dim.m_idOwnerView = view.Id;
            dim.m_refs = references;
            m_doc.AddElement(dim);
            return dim;
        }
    }
}
