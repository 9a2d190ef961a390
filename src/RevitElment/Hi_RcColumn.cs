using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RevitGeo;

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
            throw new NotImplementedException("#6");
        }
    }
}
