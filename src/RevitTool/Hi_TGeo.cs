/*
 * Converts points and curves between Revit's feet and RevitGeo millimetres at 304.8 mm per foot.
 * It also pulls an element's downward-facing planar face out as a millimetre area. TransCv and
 * ReturnElementBaseFace both build on TransPt.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RevitGeo;

namespace RevitTool
{
    /// <summary>
    /// Conversion between Revit geometry (feet) and RevitGeo geometry (millimetres).
    /// </summary>
    public static class Hi_TGeo
    {
        public static XYZ TransPt(Mi_XYZ pt)
        {
            // Example: a point at X = 3048 mm becomes X = 10 ft.
            return new XYZ(pt.X / 304.8, pt.Y / 304.8, pt.Z / 304.8);
        }

        public static Mi_XYZ TransPt(XYZ pt)
        {
            return new Mi_XYZ(pt.X * 304.8, pt.Y * 304.8, pt.Z * 304.8);
        }

        //Revit曲线转为毫米曲线，顺时针的圆弧反向
        public static Mi_Curve TransCv(Curve cv)
        {
            Mi_XYZ pt1 = TransPt(cv.GetEndPoint(0));
            Mi_XYZ pt2 = TransPt(cv.GetEndPoint(1));
            Arc arc = cv as Arc;
            if (arc == null)
            {
                return new Mi_Line(pt1, pt2);
            }
            Mi_XYZ ptC = TransPt(arc.Center);
            // A normal pointing down means the arc runs clockwise seen from above. Swapping the
            // ends describes the same span about the same centre in the other direction.
            if (arc.Normal.Z < 0)
            {
                return new Mi_Arc(pt2, pt1, ptC);
            }
            return new Mi_Arc(pt1, pt2, ptC);
        }

        //元素底面：实体中法向朝下的平面的外边界（毫米），没有时为null
        public static Mi_Area ReturnElementBaseFace(Element elem)
        {
            // Default Options are used. Only top-level Solid objects are examined; anything else
            // is skipped.
            foreach (GeometryObject obj in elem.get_Geometry(new Options()))
            {
                Solid solid = obj as Solid;
                if (solid == null)
                {
                    continue;
                }
                foreach (Face face in solid.Faces)
                {
                    PlanarFace pf = face as PlanarFace;
                    // The limit -0.999 lets in planar faces whose normal is within about 2.6° of
                    // straight down.
                    if (pf == null || pf.FaceNormal.Z > -0.999)
                    {
                        continue;
                    }
                    List<Mi_Curve> lstCurve = new List<Mi_Curve>();
                    // Only the first curve loop is taken, and the first downward face found ends
                    // the search.
                    foreach (Curve cv in pf.GetEdgesAsCurveLoops()[0])
                    {
                        lstCurve.Add(TransCv(cv));
                    }
                    return new Mi_Area(lstCurve);
                }
            }
            return null;
        }
    }
}
