using System;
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
            return new XYZ(pt.X / 304.8, pt.Y / 304.8, pt.Z / 304.8);
        }

        public static Mi_XYZ TransPt(XYZ pt)
        {
            return new Mi_XYZ(pt.X * 304.8, pt.Y * 304.8, pt.Z * 304.8);
        }

        public static Mi_Curve TransCv(Curve cv)
        {
            throw new NotImplementedException("#7");
        }

        //元素底面
        public static Mi_Area ReturnElementBaseFace(Element elem)
        {
            throw new NotImplementedException("#7");
        }
    }
}
