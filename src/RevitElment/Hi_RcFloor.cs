using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RevitGeo;

namespace RevitElment
{
    /// <summary>
    /// A floor (slab) with its level; lengths in mm.
    /// </summary>
    public class Hi_RcFloor
    {
        public Element Instance;
        public Hi_RcLevel Level;            //标高

        //平面边界
        public List<Mi_Area> BoundaryPlan()
        {
            throw new NotImplementedException("#7");
        }
    }
}
