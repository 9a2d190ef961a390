// Part of the Revit stand-in (stubs/RevitAPI): Autodesk.Revit.Creation, the element factory
// reached through Document.Create.
using System;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Creation
{
    public partial class Document
    {
        private Autodesk.Revit.DB.Document m_doc;

        internal Document(Autodesk.Revit.DB.Document doc)
        {
            m_doc = doc;
        }

        /// <summary>
        /// A view-specific instance (annotation or detail family) owned by the view.
        /// </summary>
        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, View specView)
        {
            if (!symbol.IsActive)
                throw new ArgumentException("The symbol is not active.");
            FamilyInstance fi = FamilyInstance.Create(symbol);
            fi.m_idOwnerView = specView.Id;
            fi.m_location = new LocationPoint(fi, location, 0);
            m_doc.AddElement(fi);
            return fi;
        }

        /// <summary>
        /// A detail curve owned by the view, drawn in Thin Lines.
        /// </summary>
        public DetailCurve NewDetailCurve(View view, Curve geometryCurve)
        {
            DetailCurve dc = new DetailCurve(m_doc);
            dc.m_category = m_doc.Settings.Categories.get_Item(BuiltInCategory.OST_Lines);
            dc.m_idOwnerView = view.Id;
            dc.m_location = new LocationCurve(geometryCurve);
            dc.m_lineStyle = dc.m_category.SubCategories.get_Item("Thin Lines").GetGraphicsStyle(GraphicsStyleType.Projection);
            m_doc.AddElement(dc);
            return dc;
        }
    }
}
