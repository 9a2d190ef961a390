/*
 * Looks up loaded families and family types by name with element collectors, returning null when
 * nothing matches.
 */
using System.Linq;
using Autodesk.Revit.DB;

namespace RevitTool
{
    /// <summary>
    /// Finding loaded families and their types.
    /// </summary>
    public static class Hi_TFamily
    {
        //按族名查找族，类型名为空时不检查类型
        public static Family FindFamilyByName(Document doc, string strFamilyName, string strTypeName)
        {
            foreach (Family family in new FilteredElementCollector(doc).OfClass(typeof(Family)))
            {
                if (family.Name != strFamilyName)
                {
                    continue;
                }
                // An empty type name accepts the family on its name alone. Otherwise at least one
                // of the family's types must carry strTypeName.
                if (strTypeName == "" || family.GetFamilySymbolIds().Any(id => doc.GetElement(id).Name == strTypeName))
                {
                    return family;
                }
            }
            return null;
        }

        public static FamilySymbol FindFamilySymbolByName(Document doc, string strFamilyName, string strTypeName)
        {
            return new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>()
                .FirstOrDefault(fs => fs.FamilyName == strFamilyName && fs.Name == strTypeName);
        }

        public static FamilySymbol FindFamilySymbolByName(Document doc, string strTypeName)
        {
            // This matches the type name in any family. When several families have a type of that
            // name, the first in collector order wins.
            return new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>()
                .FirstOrDefault(fs => fs.Name == strTypeName);
        }
    }
}
