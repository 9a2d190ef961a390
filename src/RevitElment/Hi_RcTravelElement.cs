/*
 * Walks the active document's walls, floors or family instances of one category and wraps each in
 * a plug-in type, with lengths in millimetres. ReturnLevel is the shared helper that turns a level
 * parameter into a Hi_RcLevel, and Hi_RcColumn and Hi_RcFraming also call it.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RevitTool;

namespace RevitElment
{
    /// <summary>
    /// Collects the structural elements of the document.
    /// </summary>
    public class Hi_RcTravelElement
    {
        private Document m_doc;

        public Hi_RcTravelElement(ExternalCommandData cmdData)
        {
            // The document is fixed here, so every later query reads the document that was active
            // when this object was built.
            m_doc = cmdData.Application.ActiveUIDocument.Document;
        }

        //类别中的族实例
        public List<FamilyInstance> ReturnFamilyInstance(BuiltInCategory category)
        {
            FilteredElementCollector coll = new FilteredElementCollector(m_doc);
            // Cast relies on the OfClass filter, which keeps only FamilyInstance elements of the
            // category.
            return coll.OfClass(typeof(FamilyInstance)).OfCategory(category).Cast<FamilyInstance>().ToList();
        }

        public List<Hi_RcWall> ReturnWall()
        {
            List<Hi_RcWall> lstWall = new List<Hi_RcWall>();
            // A wall whose location is not a curve is still added, with Curve left null.
            foreach (Wall iWall in new FilteredElementCollector(m_doc).OfClass(typeof(Wall)))
            {
                Hi_RcWall rcWall = new Hi_RcWall();
                rcWall.wall = iWall;
                LocationCurve lc = iWall.Location as LocationCurve;
                if (lc != null)
                {
                    rcWall.Curve = Hi_TGeo.TransCv(lc.Curve);
                }
                rcWall.BaseConstraint = ReturnLevel(m_doc, iWall.get_Parameter(BuiltInParameter.WALL_BASE_CONSTRAINT));
                // Feet to millimetres, the same 304.8 factor used throughout.
                rcWall.BaseOffset = iWall.get_Parameter(BuiltInParameter.WALL_BASE_OFFSET).AsDouble() * 304.8;
                rcWall.HightType = ReturnLevel(m_doc, iWall.get_Parameter(BuiltInParameter.WALL_HEIGHT_TYPE));
                rcWall.Height = iWall.get_Parameter(BuiltInParameter.WALL_USER_HEIGHT_PARAM).AsDouble() * 304.8;
                // When the top level is missing but the base is present, a top elevation is
                // synthesised. For example, a base at 3000 mm with a 200 mm offset and a 2800 mm
                // height gives 6000 mm.
                if (rcWall.HightType == null && rcWall.BaseConstraint != null)
                {
                    // An unconnected wall has no top level; its top elevation stands for it.
                    rcWall.HightType = new Hi_RcLevel();
                    rcWall.HightType.Elevation = rcWall.BaseConstraint.Elevation + rcWall.BaseOffset + rcWall.Height;
                }
                lstWall.Add(rcWall);
            }
            return lstWall;
        }

        public List<Hi_RcFloor> ReturnFloor()
        {
            List<Hi_RcFloor> lstFloor = new List<Hi_RcFloor>();
            foreach (Floor iFloor in new FilteredElementCollector(m_doc).OfClass(typeof(Floor)))
            {
                Hi_RcFloor rcFloor = new Hi_RcFloor();
                rcFloor.Instance = iFloor;
                rcFloor.Level = ReturnLevel(m_doc, iFloor.get_Parameter(BuiltInParameter.LEVEL_PARAM));
                lstFloor.Add(rcFloor);
            }
            return lstFloor;
        }

        //参数所指的标高，没有时为null
        internal static Hi_RcLevel ReturnLevel(Document doc, Parameter para)
        {
            // A null parameter, or an id that does not resolve to a Level, yields null rather than
            // throwing.
            Level level = para == null ? null : doc.GetElement(para.AsElementId()) as Level;
            if (level == null)
            {
                return null;
            }
            Hi_RcLevel rcLevel = new Hi_RcLevel();
            // Level.Elevation is in feet. For example, 10 ft gives 3048 mm.
            rcLevel.Elevation = level.Elevation * 304.8;
            return rcLevel;
        }
    }
}
