/*
 * Two Revit commands that each launch a file stored under the program folder: Hi_HelpDocument
 * opens a PDF in Help and Hi_InstallFont runs an installer in Fonts. Both append a relative path
 * to Hi_TFilePath.ReturnProgramPath() and pass the result to Process.Start. On any exception they
 * show a message box that names the full path, so the user can open the file by hand.
 */
using System.Diagnostics;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RevitTool;

namespace RevitTemplete
{
    /// <summary>
    /// 实现查看帮助文档功能
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Hi_HelpDocument : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            string strFile = Hi_TFilePath.ReturnProgramPath() + "Help\\用户手册.pdf";
            try
            {
                Process.Start(strFile);
            }
            catch
            {
                string strInfo = "打开文档失败，请在路径" + strFile + "下查看帮助文档";
                MessageBox.Show(strInfo);
            }
            // Returns Succeeded whether or not the launch worked; a failure is reported only
            // through the message box.
            return Result.Succeeded;
        }
    }
    /// <summary>
    /// 实现字体补丁的安装
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Hi_InstallFont : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            string strFile = Hi_TFilePath.ReturnProgramPath() + "Fonts\\字体补丁.exe";
            try
            {
                Process.Start(strFile);
            }
            catch
            {
                string strInfo = "补丁安装失败，请在路径" + strFile + "下手动安装";
                MessageBox.Show(strInfo);
            }
            return Result.Succeeded;
        }
    }
}
