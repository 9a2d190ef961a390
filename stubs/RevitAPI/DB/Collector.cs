// Part of the Revit stand-in (stubs/RevitAPI): FilteredElementCollector and
// ElementTransformUtils of Autodesk.Revit.DB.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Filters the document's elements; with a view id, only the elements that view owns.
    /// Each filter narrows the collector and returns it, as in Revit.
    /// </summary>
    public partial class FilteredElementCollector : IEnumerable<Element>
    {
        private Document m_doc;
        private ElementId m_idView;
        private List<Func<Element, bool>> m_lstFilter = new List<Func<Element, bool>>();

        public FilteredElementCollector(Document document)
        {
            m_doc = document;
        }

        public FilteredElementCollector(Document document, ElementId viewId)
        {
            m_doc = document;
            m_idView = viewId;
        }

        /// <summary>
        /// Elements of this class or a class derived from it.
        /// </summary>
        public FilteredElementCollector OfClass(Type type)
        {
            m_lstFilter.Add(e => type.IsInstanceOfType(e));
            return this;
        }

        public FilteredElementCollector OfCategory(BuiltInCategory category)
        {
            m_lstFilter.Add(e => e.Category != null && e.Category.Id.IntegerValue == (int)category);
            return this;
        }

        public FilteredElementCollector WhereElementIsNotElementType()
        {
            m_lstFilter.Add(e => !(e is ElementType));
            return this;
        }

        public IList<Element> ToElements()
        {
            return Collect().ToList();
        }

        public Element FirstElement()
        {
            return Collect().FirstOrDefault();
        }

        public IEnumerator<Element> GetEnumerator()
        {
            return Collect().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private IEnumerable<Element> Collect()
        {
            IEnumerable<Element> elems = m_doc.Elements;
            if (m_idView != null)
                elems = elems.Where(e => e.OwnerViewId == m_idView);
            foreach (Func<Element, bool> filter in m_lstFilter)
                elems = elems.Where(filter);
            return elems.ToList();
        }
    }

    public static partial class ElementTransformUtils
    {
        /// <summary>
        /// Rotates a point-placed element about a vertical axis: its point turns about the axis and
        /// the angle (radians, counter-clockwise seen from above for an upward axis) adds to its
        /// Rotation.
        /// </summary>
        public static void RotateElement(Document document, ElementId elementToRotate, Line axis, double angle)
        {
            Element elem = document.GetElement(elementToRotate);
            LocationPoint lp = elem.Location as LocationPoint;
            if (lp == null)
                return;
            XYZ ptAxis = axis.GetEndPoint(0);
            double dDirZ = axis.GetEndPoint(1).Z - ptAxis.Z;
            lp.RotateAbout(ptAxis, dDirZ < 0 ? -angle : angle);
        }
    }
}
