/*
 * Turns RevitGeo millimetre curves into Revit curves in feet and draws them as detail lines,
 * filled regions and dimensions in a view. It also finds or creates the line styles, fill types
 * and dimension types those elements use. TransCurves is shared by polylines and hatches: it
 * splits a full circle into two half arcs and drops pieces under 1 mm. Type lookups go through
 * FindOrDuplicateType, which copies the first existing type when the name is missing. Every call
 * creates or changes elements, so it needs an open Revit transaction.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RevitGeo;

namespace RevitTool
{
    /// <summary>
    /// Creation of detail lines, hatches, dimensions and their styles in a view.
    /// </summary>
    public static class Hi_TDwBase
    {
        //RevitGeo曲线转Revit曲线（毫米转英尺）
        private static Curve TransCurve(Mi_Curve cv)
        {
            XYZ pt1 = Hi_TGeo.TransPt(cv.EndPoint1);
            XYZ pt2 = Hi_TGeo.TransPt(cv.EndPoint2);
            // A curve that is not a Mi_Arc is drawn as a straight line between its ends. An arc is
            // rebuilt through three points, its two ends and its midpoint, so it keeps its
            // direction and its side.
            Mi_Arc arc = cv as Mi_Arc;
            if (arc == null)
            {
                return Line.CreateBound(pt1, pt2);
            }
            return Arc.Create(pt1, pt2, Hi_TGeo.TransPt(arc.MidPoint()));
        }

        public static DetailCurve CreateLine(Document doc, Mi_Curve cv, View view)
        {
            return doc.Create.NewDetailCurve(view, TransCurve(cv));
        }

        //多段线：每段一条详图线，过短的段不画，整圆分成两个半圆
        public static DetailCurveArray CreatePolyCurve(Document doc, Mi_PolyCurve pc, View view)
        {
            DetailCurveArray dcArray = new DetailCurveArray();
            foreach (Mi_Curve cv in pc.Curves)
            {
                foreach (Curve curve in TransCurves(cv))
                {
                    dcArray.Append(doc.Create.NewDetailCurve(view, curve));
                }
            }
            return dcArray;
        }

        //Revit曲线：整圆为左到右的上下两个半圆，短于1毫米的为空
        private static List<Curve> TransCurves(Mi_Curve cv)
        {
            List<Curve> lstCurve = new List<Curve>();
            Mi_Arc arc = cv as Mi_Arc;
            // The two ends meet in plan within 1e-6 mm, so this is a full circle. Arc.Create
            // cannot take a start and end at the same point, so the circle is split into two half
            // arcs.
            if (arc != null && arc.EndPoint1.Equal2D(arc.EndPoint2, 1e-6))
            {
                Mi_XYZ ptC = arc.EndPointC;
                double dR = arc.Radius;
                // Both halves take the start point's Z, so the circle lies flat at that height.
                // Example: centre (0,0) and radius 500 give an upper arc from (-500,0) to (500,0)
                // through (0,500), and a lower arc from (500,0) back to (-500,0) through (0,-500).
                double dZ = arc.EndPoint1.Z;
                XYZ ptL = Hi_TGeo.TransPt(new Mi_XYZ(ptC.X - dR, ptC.Y, dZ));
                XYZ ptR = Hi_TGeo.TransPt(new Mi_XYZ(ptC.X + dR, ptC.Y, dZ));
                lstCurve.Add(Arc.Create(ptL, ptR, Hi_TGeo.TransPt(new Mi_XYZ(ptC.X, ptC.Y + dR, dZ))));
                lstCurve.Add(Arc.Create(ptR, ptL, Hi_TGeo.TransPt(new Mi_XYZ(ptC.X, ptC.Y - dR, dZ))));
            }
            else if (cv.Length() >= 1)
            {
                // Curves shorter than 1 mm leave the list empty, so callers simply draw nothing
                // for them.
                lstCurve.Add(TransCurve(cv));
            }
            return lstCurve;
        }

        //线样式：线类别的子类别，已有时直接使用
        public static GraphicsStyle CreateGraphicsStyle(Document doc, string strName)
        {
            Category catLines = doc.Settings.Categories.get_Item(BuiltInCategory.OST_Lines);
            Category catStyle;
            // The subcategory is looked up by name first, so calling again with the same name
            // reuses that line style instead of adding a second subcategory.
            if (catLines.SubCategories.Contains(strName))
            {
                catStyle = catLines.SubCategories.get_Item(strName);
            }
            else
            {
                catStyle = doc.Settings.Categories.NewSubcategory(catLines, strName);
            }
            // The projection style is the kind of GraphicsStyle that a DetailCurve's LineStyle
            // takes.
            return catStyle.GetGraphicsStyle(GraphicsStyleType.Projection);
        }

        //填充类型：按名称查找，没有时复制已有类型；前景为实体填充的颜色
        public static FilledRegionType CreateFilledRegionType(Document doc, Color color, string strName)
        {
            List<FilledRegionType> lstType = new FilteredElementCollector(doc).OfClass(typeof(FilledRegionType)).Cast<FilledRegionType>().ToList();
            FilledRegionType frt = FindOrDuplicateType(lstType, strName);
            // The colour is written even when a type with this name already exists, so it
            // overwrites that type's colour.
            frt.ForegroundPatternColor = color;
            return frt;
        }

        //按名称查找类型，没有时复制第一个类型
        public static T FindOrDuplicateType<T>(List<T> lstType, string strName) where T : ElementType
        {
            T type = lstType.FirstOrDefault(t => t.Name == strName);
            // A missing name duplicates lstType[0]. The list must therefore hold at least one type
            // of the right kind.
            return type ?? lstType[0].Duplicate(strName) as T;
        }

        //填充：边界首尾相接，反向的段倒过来
        public static Element CreateHatch(Document doc, Mi_Area area, FilledRegionType regionType, View view)
        {
            CurveLoop loop = new CurveLoop();
            XYZ ptLast = null;
            foreach (Mi_Curve cv in area.Curves)
            {
                List<Curve> lstCurve = TransCurves(cv);
                // Only single-curve pieces are turned around; the two halves of a circle are kept
                // as they are. Example: after a segment ending at B, a segment stored as C→B has
                // its start C ≠ B, so it becomes B→C and the loop stays continuous. The first
                // piece is never reversed, because ptLast is still null.
                if (ptLast != null && lstCurve.Count == 1 && !lstCurve[0].GetEndPoint(0).IsAlmostEqualTo(ptLast, 1e-6))
                {
                    lstCurve[0] = Reverse(lstCurve[0]);
                }
                foreach (Curve curve in lstCurve)
                {
                    loop.Append(curve);
                    ptLast = curve.GetEndPoint(1);
                }
            }
            // Only one loop is passed, so the area's curves must form a single closed boundary.
            return FilledRegion.Create(doc, regionType.Id, view.Id, new List<CurveLoop> { loop });
        }

        private static Curve Reverse(Curve curve)
        {
            if (curve is Arc)
            {
                // Evaluate at the normalized parameter 0.5 gives a point on the arc, so the
                // reversed arc runs through the same points.
                return Arc.Create(curve.GetEndPoint(1), curve.GetEndPoint(0), curve.Evaluate(0.5, true));
            }
            return Line.CreateBound(curve.GetEndPoint(1), curve.GetEndPoint(0));
        }

        //线性标注类型：按名称查找，没有时复制已有的线性标注类型；字高单位毫米
        public static DimensionType CreateDimensionType(Document doc, string strName, Color color, string strFont, int nTextSize, double dWidthScale)
        {
            // Only linear dimension types are collected, so a missing name is duplicated from a
            // linear type.
            List<DimensionType> lstType = new FilteredElementCollector(doc).OfClass(typeof(DimensionType)).Cast<DimensionType>()
                .Where(t => t.StyleType == DimensionStyleType.Linear).ToList();
            DimensionType dimType = FindOrDuplicateType(lstType, strName);
            // The RGB colour is packed into one integer. Example: pure red 255,0,0 gives 255, and
            // pure blue 0,0,255 gives 16711680.
            Hi_TPara.SetParaValue(dimType, BuiltInParameter.LINE_COLOR, color.Red + color.Green * 256 + color.Blue * 65536);
            Hi_TPara.SetParaValue(dimType, BuiltInParameter.TEXT_FONT, strFont);
            // The text size is converted from millimetres to feet. Example: 3 mm gives about
            // 0.00984 ft.
            Hi_TPara.SetParaValue(dimType, BuiltInParameter.TEXT_SIZE, nTextSize / 304.8);
            Hi_TPara.SetParaValue(dimType, BuiltInParameter.TEXT_WIDTH_SCALE, dWidthScale);
            return dimType;
        }

        /// <summary>
        /// A dimension in the active view from pt1 to pt2 showing strValue. Its references are two
        /// short detail lines square to it at the two points, as its extension lines.
        /// </summary>
        public static Dimension CreateDimension(Document doc, Mi_XYZ pt1, Mi_XYZ pt2, string strValue, DimensionType dimType)
        {
            View view = doc.ActiveView;
            XYZ ptFt1 = Hi_TGeo.TransPt(pt1);
            XYZ ptFt2 = Hi_TGeo.TransPt(pt2);
            // pt1 and pt2 must differ, or the direction to normalize has zero length.
            XYZ vecDir = (ptFt2 - ptFt1).Normalize();
            // The direction is turned 90° counterclockwise in plan and scaled to 100 mm in feet.
            // Example: direction (1,0,0) gives a side vector of (0,0.328,0) ft. Each extension
            // line runs from 100 mm on the opposite side up to its point.
            XYZ vecSide = new XYZ(-vecDir.Y, vecDir.X, 0) * (100 / 304.8);
            ReferenceArray refArray = new ReferenceArray();
            foreach (XYZ pt in new XYZ[] { ptFt1, ptFt2 })
            {
                DetailCurve dcExt = doc.Create.NewDetailCurve(view, Line.CreateBound(pt - vecSide, pt));
                refArray.Append(new Reference(dcExt));
            }
            // The dimension line runs straight through both points. The two perpendicular detail
            // lines set the distance it measures.
            Dimension dim = doc.Create.NewDimension(view, Line.CreateBound(ptFt1, ptFt2), refArray, dimType);
            // ValueOverride makes the dimension show strValue in place of the measured length.
            dim.ValueOverride = strValue;
            return dim;
        }
    }
}
