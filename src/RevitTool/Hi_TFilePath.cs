using System.IO;
using System.Reflection;

namespace RevitTool
{
    //YJK工程中的文件
    public enum EN_FILETYPE
    {
        JGDWG,      //施工图文件夹
        PMData,     //模型数据库
        CSLData     //楼板施工图数据
    }

    /// <summary>
    /// Paths of the plug-in and of the YJK project that belongs to a Revit model. Folders end with
    /// a separator.
    /// </summary>
    public static class Hi_TFilePath
    {
        public static string ReturnProgramPath()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// The YJK project file beside the Revit model, with the model's name and the extension .yjk.
        /// </summary>
        public static string ReturnYjkPath(string strRvtPath)
        {
            return Path.ChangeExtension(strRvtPath, ".yjk");
        }

        public static string ReturnNorratroPath(string strRvtPath)
        {
            return ReturnYjkPath(strRvtPath);
        }

        public static string ReturnFloderPath(string strYjkPath)
        {
            return Path.GetDirectoryName(strYjkPath) + Path.DirectorySeparatorChar;
        }

        public static string ReturnFilePath(string strYjkPath, EN_FILETYPE type)
        {
            string strFolder = ReturnFloderPath(strYjkPath);
            switch (type)
            {
                case EN_FILETYPE.JGDWG:
                    return strFolder + "施工图" + Path.DirectorySeparatorChar;
                case EN_FILETYPE.PMData:
                    return strFolder + "model.db";
                default:
                    return strFolder + "施工图" + Path.DirectorySeparatorChar + "slab.db";
            }
        }
    }
}
