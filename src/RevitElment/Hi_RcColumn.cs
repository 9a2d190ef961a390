/*
 * Turns a Revit structural column into the plug-in's form, converting its location and its base
 * and top constraints to millimetres when constructed.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RevitGeo;
using RevitTool;

namespace RevitElment
{
    /// <summary>
    /// A structural column: a vertical one has Point, a slanted one (brace) has Curve; lengths in mm.
    /// </summary>
    public class Hi_RcColumn
    {
        public FamilyInstance Instance;
        public Mi_XYZ Point;            //竖直柱定位点
        public Mi_Curve Curve;          //斜柱定位线
        public Hi_RcLevel BaseLevel;    //底部标高
        public double BaseOffset;       //底部偏移
        public Hi_RcLevel TopLevel;     //顶部标高
        public double TopOffset;        //顶部偏移

        public Hi_RcColumn(ExternalCommandData cmdData, FamilyInstance instance)
        {
            Instance = instance;
            Document doc = instance.Document;
            LocationPoint lp = instance.Location as LocationPoint;
            LocationCurve lc = instance.Location as LocationCurve;
            // A point location fills Point and a curve location fills Curve. Any other location
            // leaves both null.
            if (lp != null)
            {
                Point = Hi_TGeo.TransPt(lp.Point);
            }
            else if (lc != null)
            {
                Curve = Hi_TGeo.TransCv(lc.Curve);
            }
            // ReturnLevel yields null when the parameter or its level is missing, so either level
            // here may be null.
            BaseLevel = Hi_RcTravelElement.ReturnLevel(doc, instance.get_Parameter(BuiltInParameter.FAMILY_BASE_LEVEL_PARAM));
            // Revit keeps lengths in feet, and 304.8 converts them to millimetres. For example,
            // 0.5 ft becomes 152.4 mm.
            BaseOffset = instance.get_Parameter(BuiltInParameter.FAMILY_BASE_LEVEL_OFFSET_PARAM).AsDouble() * 304.8;
            TopLevel = Hi_RcTravelElement.ReturnLevel(doc, instance.get_Parameter(BuiltInParameter.FAMILY_TOP_LEVEL_PARAM));
            TopOffset = instance.get_Parameter(BuiltInParameter.FAMILY_TOP_LEVEL_OFFSET_PARAM).AsDouble() * 304.8;
        }
    }
}
