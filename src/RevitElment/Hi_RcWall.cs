using Autodesk.Revit.DB;
using RevitGeo;

namespace RevitElment
{
    /// <summary>
    /// A wall with its location line; lengths in mm.
    /// </summary>
    public class Hi_RcWall
    {
        public Wall wall;
        public Mi_Curve Curve;              //定位线
        public Hi_RcLevel BaseConstraint;   //底部约束
        public double BaseOffset;           //底部偏移
        public Hi_RcLevel HightType;        //顶部约束
        public double Height;               //墙高
    }
}
