using System;
using Autodesk.Revit.DB;
using RevitGeo;

namespace RevitTool
{
    /// <summary>
    /// Moves underlay coordinates by the base point read with ReadParaFromTxt.
    /// </summary>
    public static class Hi_TPosPara
    {
        public static void ReadParaFromTxt(Document doc)
        {
            throw new NotImplementedException("#3");
        }

        public static void ChangeJdCoord(ref Mi_XYZ pt)
        {
            throw new NotImplementedException("#3");
        }

        public static void ChangeCurveCoord(ref Mi_Curve cv)
        {
            throw new NotImplementedException("#3");
        }

        public static void ChangePolyCurveCoord(ref Mi_PolyCurve pc)
        {
            throw new NotImplementedException("#3");
        }
    }
}
