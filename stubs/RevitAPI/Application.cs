// Part of the Revit stand-in (stubs/RevitAPI): Autodesk.Revit.ApplicationServices, the
// application that opens model files.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
        private string m_strSharedParametersFilename = "";

        /// <summary>
        /// Stand-in only: Revit creates the application itself.
        /// </summary>
        public Application()
        {
        }

        /// <summary>
        /// Opens a plain-text model file (see ModelFile.cs).
        /// </summary>
        public Document OpenDocumentFile(string fileName)
        {
            return ModelFile.Read(fileName);
        }

        public string SharedParametersFilename
        {
            get { return m_strSharedParametersFilename; }
            set { m_strSharedParametersFilename = value; }
        }
    }
}
