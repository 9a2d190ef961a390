/*
 * Lists a document's levels sorted from lowest to highest elevation and filters them by the
 * structural flag or by name. Each query collects and sorts the levels again.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace RevitTool
{
    /// <summary>
    /// Finding levels.
    /// </summary>
    public static class Hi_TLevel
    {
        //文档中的全部标高
        public static List<Level> FindDocumnetLevel(Document doc)
        {
            return new FilteredElementCollector(doc).OfClass(typeof(Level)).Cast<Level>()
                .OrderBy(l => l.Elevation).ToList();
        }

        //结构标高，按标高从低到高
        public static List<Level> FindStructLevel(Document doc)
        {
            // The structural flag is an integer parameter, and 1 means set. The elevation order
            // carries through to the result.
            return FindDocumnetLevel(doc).Where(l => l.get_Parameter(BuiltInParameter.LEVEL_IS_STRUCTURAL).AsInteger() == 1).ToList();
        }

        //按名称查找标高，没有时为null
        public static Level FindLevelByName(Document doc, string strName)
        {
            // If several levels shared the name, the lowest one is returned.
            return FindDocumnetLevel(doc).FirstOrDefault(l => l.Name == strName);
        }
    }
}
