using System.Collections.Generic;
using Autodesk.Revit.DB;
using RevitGeo;
using RevitTool;

namespace RevitElment
{
    /// <summary>
    /// A floor (slab) with its level; lengths in mm.
    /// </summary>
    public class Hi_RcFloor
    {
        public Element Instance;
        public Hi_RcLevel Level;            //标高

        //平面边界：楼板底面的外边界，没有几何时为空
        public List<Mi_Area> BoundaryPlan()
        {
            List<Mi_Area> lstArea = new List<Mi_Area>();
            Mi_Area area = Hi_TGeo.ReturnElementBaseFace(Instance);
            if (area != null)
            {
                lstArea.Add(area);
            }
            return lstArea;
        }
    }
}
