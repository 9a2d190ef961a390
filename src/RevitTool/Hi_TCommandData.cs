using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitTool
{
    /// <summary>
    /// The command data of one command invocation with the objects reached through it.
    /// </summary>
    public class Hi_TCommandData
    {
        public ExternalCommandData commandData;
        public UIDocument uiDoc;
        public Document Doc;
        public Application Apc;

        public Hi_TCommandData(ExternalCommandData cmdData)
        {
            commandData = cmdData;
            uiDoc = cmdData.Application.ActiveUIDocument;
            Doc = uiDoc.Document;
            Apc = cmdData.Application.Application;
        }
    }
}
