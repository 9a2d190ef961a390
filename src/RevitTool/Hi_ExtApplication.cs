using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitTool
{
    /// <summary>
    /// Base of the plug-in's commands: Revit calls Execute, which runs PlugIn only when the
    /// command's IsCorrect check passes.
    /// </summary>
    public abstract class Hi_ExtApplication : IExternalCommand
    {
        //命令数据
        public ExternalCommandData m_commandData;
        //当前文档
        public Document m_Doc;

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            m_commandData = commandData;
            m_Doc = commandData.Application.ActiveUIDocument.Document;
            if (!IsCorrect())
            {
                message = "软件授权验证未通过，无法使用此功能";
                return Result.Failed;
            }
            PlugIn();
            return Result.Succeeded;
        }

        public abstract void PlugIn();

        public virtual bool IsCorrect()
        {
            return true;
        }
    }
}
