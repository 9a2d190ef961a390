using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RevitGeo;

namespace RevitElment
{
    /// <summary>
    /// A beam (structural framing) with its curves in mm.
    /// </summary>
    public class Hi_RcFraming
    {
        public FamilyInstance Instance;
        public Hi_RcLevel RefLevel;     //参照标高
        public Mi_Curve Curve;          //定位线
        public Mi_Curve ActrualCurve;   //实际梁线

        public Hi_RcFraming(ExternalCommandData cmdData, FamilyInstance instance)
        {
            throw new NotImplementedException("#6");
        }
    }
}
