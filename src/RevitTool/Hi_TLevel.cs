using System;
using System.Collections.Generic;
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
            throw new NotImplementedException("#4");
        }

        //结构标高
        public static List<Level> FindStructLevel(Document doc)
        {
            throw new NotImplementedException("#4");
        }

        public static Level FindLevelByName(Document doc, string strName)
        {
            throw new NotImplementedException("#4");
        }
    }
}
