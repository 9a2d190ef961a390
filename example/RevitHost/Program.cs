// Example host: plays Revit for one external command of the plug-in.
// Usage: mono RevitHost.exe <model file> <command class>
// Opens the model in the Revit stand-in, finds the command in the .addin manifest next to this
// program, runs it as Revit would, and prints what it left in the document.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitHost
{
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Usage: RevitHost.exe <model file> <command class>");
                return 2;
            }

            // Revit registers external commands through .addin manifests.
            string strHostDir = AppDomain.CurrentDomain.BaseDirectory;
            XmlElement xeCommand = null;
            string strManifestDir = null;
            foreach (string strManifest in Directory.GetFiles(strHostDir, "*.addin"))
            {
                XmlDocument xml = new XmlDocument();
                xml.Load(strManifest);
                foreach (XmlElement xe in xml.SelectNodes("/RevitAddIns/AddIn[@Type='Command']"))
                {
                    string strClass = Text(xe, "FullClassName");
                    if (xeCommand == null && (strClass == args[1] || strClass.EndsWith("." + args[1])))
                    {
                        xeCommand = xe;
                        strManifestDir = Path.GetDirectoryName(strManifest);
                    }
                }
            }
            if (xeCommand == null)
            {
                Console.Error.WriteLine("Unknown command: " + args[1]);
                return 2;
            }

            UIApplication uiApp = new UIApplication(new Application());
            UIDocument uiDoc = uiApp.OpenAndActivateDocument(args[0]);

            string strAssembly = Path.Combine(strManifestDir, Text(xeCommand, "Assembly").Replace('\\', Path.DirectorySeparatorChar));
            Assembly asm = Assembly.LoadFrom(strAssembly);
            IExternalCommand cmd = (IExternalCommand)Activator.CreateInstance(asm.GetType(Text(xeCommand, "FullClassName"), true));

            string strMessage = "";
            Result result;
            try
            {
                result = cmd.Execute(new ExternalCommandData(uiApp), ref strMessage, new ElementSet());
            }
            catch (Exception ex)
            {
                // Revit reports an exception that leaves a command as a failed command.
                result = Result.Failed;
                strMessage = ex.GetType().FullName + ": " + ex.Message;
            }

            Console.WriteLine("Result: " + result);
            if (!string.IsNullOrEmpty(strMessage))
                Console.WriteLine("Message: " + strMessage);
            PrintDocument(uiDoc.Document);
            return 0;
        }

        /// <summary>
        /// The elements of the active view, the views, and the parameter values set since open.
        /// </summary>
        private static void PrintDocument(Document doc)
        {
            View viewActive = doc.ActiveView;
            Console.WriteLine("Active view: " + (viewActive == null ? "(none)" : viewActive.Name));
            if (viewActive != null)
            {
                foreach (Element elem in new FilteredElementCollector(doc, viewActive.Id))
                    Console.WriteLine("  " + Describe(elem));
            }

            Console.WriteLine("Views:");
            foreach (View view in new FilteredElementCollector(doc).OfClass(typeof(View)))
            {
                string strLevel = view.GenLevel == null ? "" : " level=" + view.GenLevel.Name;
                Console.WriteLine("  " + view.Id + " " + view.GetType().Name + " " + view.Name + " " + view.ViewType + strLevel);
            }

            Console.WriteLine("Parameters set:");
            foreach (Element elem in doc.Elements)
            {
                foreach (Parameter para in elem.m_lstPara.Where(p => p.m_bSetSinceOpen))
                    Console.WriteLine("  " + elem.Id + " " + para.Definition.Name + " = " + para.AsValueString());
            }
        }

        // id, class, category, name and where it is (mm, degrees)
        private static string Describe(Element elem)
        {
            string str = elem.Id + " " + elem.GetType().Name + " [" + (elem.Category == null ? "" : elem.Category.Name) + "] " + elem.Name;
            FamilyInstance fi = elem as FamilyInstance;
            if (fi != null)
                str += " family=" + fi.Symbol.FamilyName;
            LocationPoint lp = elem.Location as LocationPoint;
            if (lp != null)
                str += " at " + Mm(lp.Point) + " rotation=" + Num(lp.Rotation * 180 / Math.PI);
            LocationCurve lc = elem.Location as LocationCurve;
            if (lc != null)
                str += (lc.Curve is Arc ? " arc " : " line ") + Mm(lc.Curve.GetEndPoint(0)) + " - " + Mm(lc.Curve.GetEndPoint(1));
            CurveElement ce = elem as CurveElement;
            if (ce != null && ce.LineStyle != null)
                str += " style=" + ce.LineStyle.Name;
            TextNote tn = elem as TextNote;
            if (tn != null && tn.TextNoteType != null)
                str += " type=" + tn.TextNoteType.Name;
            return str;
        }

        private static string Mm(XYZ pt)
        {
            return "(" + Num(pt.X * 304.8) + ", " + Num(pt.Y * 304.8) + ", " + Num(pt.Z * 304.8) + ")";
        }

        private static string Num(double d)
        {
            return d.ToString("0.##", CultureInfo.InvariantCulture);
        }

        private static string Text(XmlElement xe, string strName)
        {
            XmlNode node = xe.SelectSingleNode(strName);
            return node == null ? "" : node.InnerText.Trim();
        }
    }
}
