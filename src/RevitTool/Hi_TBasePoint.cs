using System;
using RevitGeo;

namespace RevitTool
{
    /// <summary>
    /// The base point between YJK (Y) and Revit (R) coordinates: an offset and a rotation.
    /// </summary>
    public class Hi_TBasePoint
    {
        //是否需要坐标转换
        public bool isNeedChange;

        public Hi_TBasePoint(Hi_TCommandData cmd)
        {
            throw new NotImplementedException("#3");
        }

        public Mi_XYZ CvY2R(Mi_XYZ pt)
        {
            throw new NotImplementedException("#3");
        }

        public Mi_Curve CvY2R(Mi_Curve cv)
        {
            throw new NotImplementedException("#3");
        }

        public Mi_PolyCurve CvY2R(Mi_PolyCurve pc)
        {
            throw new NotImplementedException("#3");
        }

        public Mi_Area CvY2R(Mi_Area area)
        {
            throw new NotImplementedException("#3");
        }

        public Mi_XYZ CvR2Y3D(Mi_XYZ pt, bool b3D)
        {
            throw new NotImplementedException("#7");
        }

        public Mi_Curve CvR2Y3D(Mi_Curve cv, bool b3D)
        {
            throw new NotImplementedException("#6");
        }

        //YJK标高转Revit标高
        public double EccZY2R(double dZ)
        {
            throw new NotImplementedException("#6");
        }
    }
}
