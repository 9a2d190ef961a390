using System;
using Autodesk.Revit.DB;

namespace RevitTool
{
    /// <summary>
    /// Finding loaded families and their types.
    /// </summary>
    public static class Hi_TFamily
    {
        public static Family FindFamilyByName(Document doc, string strFamilyName, string strTypeName)
        {
            throw new NotImplementedException("#3");
        }

        public static FamilySymbol FindFamilySymbolByName(Document doc, string strFamilyName, string strTypeName)
        {
            throw new NotImplementedException("#3");
        }

        public static FamilySymbol FindFamilySymbolByName(Document doc, string strTypeName)
        {
            throw new NotImplementedException("#5");
        }
    }
}
