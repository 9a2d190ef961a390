// Part of the Revit stand-in (stubs/RevitAPI): Autodesk.Revit.UI and Autodesk.Revit.UI.Selection.
// There is no window: TaskDialog and picks use the console.
using System;
using System.Globalization;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public enum Result
    {
        Failed = -1,
        Succeeded = 0,
        Cancelled = 1
    }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    /// <summary>
    /// What Revit passes to a command.
    /// </summary>
    public partial class ExternalCommandData
    {
        private UIApplication m_uiApp;

        /// <summary>
        /// Stand-in only: Revit creates it itself.
        /// </summary>
        public ExternalCommandData(UIApplication application)
        {
            m_uiApp = application;
        }

        public UIApplication Application
        {
            get { return m_uiApp; }
        }
    }

    public partial class UIApplication
    {
        private Application m_app;
        private UIDocument m_uiDoc;

        public UIApplication(Application application)
        {
            m_app = application;
        }

        public Application Application
        {
            get { return m_app; }
        }

        public UIDocument ActiveUIDocument
        {
            get { return m_uiDoc; }
        }

        /// <summary>
        /// Opens a model file and makes it the active document.
        /// </summary>
        public UIDocument OpenAndActivateDocument(string fileName)
        {
            m_uiDoc = new UIDocument(m_app.OpenDocumentFile(fileName));
            return m_uiDoc;
        }
    }

    public partial class UIDocument
    {
        private Document m_doc;
        private Selection.Selection m_selection;

        public UIDocument(Document document)
        {
            m_doc = document;
            m_selection = new Selection.Selection();
        }

        public Document Document
        {
            get { return m_doc; }
        }

        /// <summary>
        /// Setting it changes the document's active view.
        /// </summary>
        public View ActiveView
        {
            set { m_doc.m_viewActive = value; }
        }

        public Selection.Selection Selection
        {
            get { return m_selection; }
        }
    }

    public enum TaskDialogResult
    {
        Close
    }

    public partial class TaskDialog
    {
        /// <summary>
        /// Prints "TaskDialog [title] text" and returns Close.
        /// </summary>
        public static TaskDialogResult Show(string title, string mainInstruction)
        {
            Console.WriteLine("TaskDialog [" + title + "] " + mainInstruction);
            return TaskDialogResult.Close;
        }
    }
}

namespace Autodesk.Revit.UI.Selection
{
    public partial class Selection
    {
        internal Selection()
        {
        }

        /// <summary>
        /// Prints the prompt and reads "x y" in mm from standard input; returns the point in feet
        /// (z 0). A blank line or end of input cancels, as Esc does in Revit.
        /// </summary>
        public XYZ PickPoint(string statusPrompt)
        {
            Console.WriteLine(statusPrompt);
            string strLine = Console.In.ReadLine();
            if (string.IsNullOrWhiteSpace(strLine))
                throw new Autodesk.Revit.Exceptions.OperationCanceledException("The user aborted the pick operation.");
            string[] astr = strLine.Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
            double dx = double.Parse(astr[0], CultureInfo.InvariantCulture);
            double dy = double.Parse(astr[1], CultureInfo.InvariantCulture);
            return new XYZ(dx / ModelFile.FT, dy / ModelFile.FT, 0);
        }
    }
}
