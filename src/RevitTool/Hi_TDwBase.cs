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
        public static DetailCurve CreateLine(Document doc, Mi_Curve cv, View view)
        {
            throw new NotImplementedException("#3");
        }

        public static DetailCurveArray CreatePolyCurve(Document doc, Mi_PolyCurve pc, View view)
        {
            throw new NotImplementedException("#3");
        }

        public static GraphicsStyle CreateGraphicsStyle(Document doc, string strName)
        {
            throw new NotImplementedException("#3");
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
