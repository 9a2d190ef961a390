using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitElment
{
    /// <summary>
    /// Collects the structural elements of the document.
    /// </summary>
    public class Hi_RcTravelElement
    {
        public Hi_RcTravelElement(ExternalCommandData cmdData)
        {
            throw new NotImplementedException("#6");
        }

        public List<FamilyInstance> ReturnFamilyInstance(BuiltInCategory category)
        {
            throw new NotImplementedException("#6");
        }

        public List<Hi_RcWall> ReturnWall()
        {
            throw new NotImplementedException("#6");
        }

        public List<Hi_RcFloor> ReturnFloor()
        {
            throw new NotImplementedException("#6");
        }
    }
}
