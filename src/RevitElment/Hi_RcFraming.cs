using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RevitGeo;
using RevitTool;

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
            Instance = instance;
            RefLevel = Hi_RcTravelElement.ReturnLevel(instance.Document, instance.get_Parameter(BuiltInParameter.INSTANCE_REFERENCE_LEVEL_PARAM));
            LocationCurve lc = instance.Location as LocationCurve;
            if (lc != null)
            {
                Curve = Hi_TGeo.TransCv(lc.Curve);
                // The location line carries no start/end offsets here, so it is the beam line itself.
                ActrualCurve = Curve.Copy();
            }
        }
    }
}
