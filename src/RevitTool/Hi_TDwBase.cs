using System;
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
        public static Curve TransCurve(Mi_Curve cv)
        {
            XYZ pt1 = Hi_TGeo.TransPt(cv.EndPoint1);
            XYZ pt2 = Hi_TGeo.TransPt(cv.EndPoint2);
            Mi_Arc arc = cv as Mi_Arc;
            if (arc == null)
            {
                return Line.CreateBound(pt1, pt2);
            }
            // The arc runs counter-clockwise from its start, so its middle point is half the sweep on.
            Mi_XYZ ptC = arc.EndPointC;
            double dAng1 = Math.Atan2(arc.EndPoint1.Y - ptC.Y, arc.EndPoint1.X - ptC.X);
            double dAng2 = Math.Atan2(arc.EndPoint2.Y - ptC.Y, arc.EndPoint2.X - ptC.X);
            double dSweep = dAng2 - dAng1;
            while (dSweep <= 0)
            {
                dSweep += 2 * Math.PI;
            }
            double dMid = dAng1 + dSweep / 2;
            Mi_XYZ ptMid = new Mi_XYZ(ptC.X + arc.Radius * Math.Cos(dMid), ptC.Y + arc.Radius * Math.Sin(dMid), arc.EndPoint1.Z);
            return Arc.Create(pt1, pt2, Hi_TGeo.TransPt(ptMid));
        }

        public static DetailCurve CreateLine(Document doc, Mi_Curve cv, View view)
        {
            return doc.Create.NewDetailCurve(view, TransCurve(cv));
        }

        public static DetailCurveArray CreatePolyCurve(Document doc, Mi_PolyCurve pc, View view)
        {
            throw new NotImplementedException("#3");
        }

        //线样式：线类别的子类别，已有时直接使用
        public static GraphicsStyle CreateGraphicsStyle(Document doc, string strName)
        {
            Category catLines = doc.Settings.Categories.get_Item(BuiltInCategory.OST_Lines);
            Category catStyle = catLines.SubCategories.Contains(strName) ? catLines.SubCategories.get_Item(strName) : doc.Settings.Categories.NewSubcategory(catLines, strName);
            return catStyle.GetGraphicsStyle(GraphicsStyleType.Projection);
        }

        public static FilledRegionType CreateFilledRegionType(Document doc, Color color, string strName)
        {
            throw new NotImplementedException("#3");
        }

        public static Element CreateHatch(Document doc, Mi_Area area, FilledRegionType regionType, View view)
        {
            throw new NotImplementedException("#3");
        }

        public static DimensionType CreateDimensionType(Document doc, string strName, Color color, string strFont, int nTextSize, double dWidthScale)
        {
            throw new NotImplementedException("#3");
        }

        public static Dimension CreateDimension(Document doc, Mi_XYZ pt1, Mi_XYZ pt2, string strValue, DimensionType dimType)
        {
            throw new NotImplementedException("#3");
        }
    }
}
