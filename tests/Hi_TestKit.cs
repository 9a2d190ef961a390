using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Mono.Data.Sqlite;
using RevitTool;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RevitTemplete.Tests
{
    /// <summary>
    /// Test helpers: a model written to a temporary folder and opened in the Revit stand-in, the
    /// command run as Revit or behind the licence check, modal windows driven from a timer, and
    /// small lookups and writers of the YJK files.
    /// </summary>
    public static class Hi_TestKit
    {
        /// <summary>
        /// Writes the model file into a new temporary folder and opens it as the active document.
        /// </summary>
        public static ExternalCommandData OpenModel(string strModel)
        {
            string strDir = Path.Combine(Path.GetTempPath(), "rvt_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strDir);
            string strPath = Path.Combine(strDir, "tower.rvt");
            File.WriteAllText(strPath, strModel);
            UIApplication uiApp = new UIApplication(new Autodesk.Revit.ApplicationServices.Application());
            uiApp.OpenAndActivateDocument(strPath);
            return new ExternalCommandData(uiApp);
        }

        /// <summary>
        /// Runs the command as Revit does, through Execute, with the window handlers on its UI thread.
        /// </summary>
        public static Result Execute(IExternalCommand cmd, ExternalCommandData cmdData, out string strMessage, params Action<Form>[] aHandler)
        {
            string strMsg = "";
            Result resCmd = Result.Cancelled;
            RunSta(() =>
            {
                using (OnForms(aHandler))
                {
                    resCmd = cmd.Execute(cmdData, ref strMsg, new ElementSet());
                }
            });
            strMessage = strMsg;
            return resCmd;
        }

        /// <summary>
        /// Runs the command behind its licence check, as Execute would after the check passed,
        /// with the window handlers on its UI thread.
        /// </summary>
        public static void PlugIn(Hi_ExtApplication cmd, ExternalCommandData cmdData, params Action<Form>[] aHandler)
        {
            cmd.m_commandData = cmdData;
            cmd.m_Doc = Doc(cmdData);
            RunSta(() =>
            {
                using (OnForms(aHandler))
                {
                    cmd.PlugIn();
                }
            });
        }

        /// <summary>
        /// Runs the command; the dialog gets the named rows checked ("name" or "name=parameter"),
        /// binds them and writes them with OK.
        /// </summary>
        public static void RunDialog(IExternalCommand cmd, ExternalCommandData cmdData, params string[] astrRow)
        {
            string strTitle = null;
            string strMsg;
            Assert.Equal(Result.Succeeded, Execute(cmd, cmdData, out strMsg, frm =>
            {
                strTitle = frm.Text;
                Panel pnl = Find<Panel>(frm, "pnl_Rows");
                foreach (string strRow in astrRow)
                {
                    string[] astr = strRow.Split('=');
                    CheckBox chk = pnl.Controls.OfType<CheckBox>().First(c => c.Text == astr[0]);
                    ComboBox cmb = Find<ComboBox>(frm, chk.Name.Replace("chk", "cbx"));
                    Assert.Equal(astr[0], cmb.Text);
                    chk.Checked = true;
                    if (astr.Length > 1)
                    {
                        cmb.Text = astr[1];
                    }
                }
                Find<Button>(frm, "btn_Bind").PerformClick();
                Find<Button>(frm, "btn_OK").PerformClick();
            }));
            Assert.NotNull(strTitle);
        }

        /// <summary>
        /// Runs the action on a new STA thread and rethrows what it threw.
        /// </summary>
        public static void RunSta(Action act)
        {
            Exception exThrown = null;
            Thread th = new Thread(() =>
            {
                try
                {
                    act();
                }
                catch (Exception ex)
                {
                    exThrown = ex;
                }
            });
            th.SetApartmentState(ApartmentState.STA);
            th.Start();
            Assert.True(th.Join(TimeSpan.FromMinutes(2)), "the command did not return");
            if (exThrown != null)
            {
                throw new TargetInvocationException(exThrown);
            }
        }

        /// <summary>
        /// From now on hands each new window of the calling UI thread, in turn, to the handlers,
        /// posting the call so that the window's own message loop runs it; a handler closes or drives
        /// its window. Windows open at the call are left alone, and so are waiting and progress
        /// windows; while a waiting window shows, the dialog is still loading. Call it inside RunSta
        /// and dispose the returned timer on the same thread once the command returns, so that a
        /// handler left over does not grab a window of a later test.
        /// </summary>
        public static System.Windows.Forms.Timer OnForms(params Action<Form>[] aHandler)
        {
            Queue<Action<Form>> queHandler = new Queue<Action<Form>>(aHandler);
            HashSet<Form> setSeen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer();
            tmr.Interval = 50;
            tmr.Tick += (s, e) =>
            {
                // The tick runs on the calling thread: a window that needs Invoke belongs to another.
                List<Form> lstNew = Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && !setSeen.Contains(f)).ToList();
                Form frm = lstNew.FirstOrDefault(f => f.Visible && !(f is Hi_TDlgWaiting) && !(f is Hi_TDlgProgressBar));
                if (frm == null || queHandler.Count == 0 || lstNew.OfType<Hi_TDlgWaiting>().Any())
                {
                    return;
                }
                setSeen.Add(frm);
                Action<Form> actHandler = queHandler.Dequeue();
                frm.BeginInvoke((Action)(() => actHandler(frm)));
            };
            tmr.Start();
            return tmr;
        }

        /// <summary>
        /// The text of a message box as Mono's MessageBoxForm holds it.
        /// </summary>
        public static string MessageText(Form frm)
        {
            FieldInfo fi = frm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return fi == null ? frm.Text : (string)fi.GetValue(frm);
        }

        /// <summary>
        /// Finds a control of the window by name.
        /// </summary>
        public static T Find<T>(Form frm, string strName) where T : Control
        {
            Control[] actl = frm.Controls.Find(strName, true);
            Assert.True(actl.Length > 0, "no control " + strName);
            return (T)actl[0];
        }

        // The active document.
        public static Document Doc(ExternalCommandData cmdData)
        {
            return cmdData.Application.ActiveUIDocument.Document;
        }

        // The elements of class T in the active view.
        public static List<T> InView<T>(Document doc) where T : Element
        {
            return new FilteredElementCollector(doc, doc.ActiveView.Id).OfClass(typeof(T)).Cast<T>().ToList();
        }

        // The elements (not types) of category bic in the model.
        public static T[] All<T>(ExternalCommandData cmdData, BuiltInCategory bic) where T : Element
        {
            return new FilteredElementCollector(Doc(cmdData)).OfCategory(bic).WhereElementIsNotElementType().OfType<T>().ToArray();
        }

        // The text of the element's parameter, null when it has none of that name.
        public static string Value(Element elem, string strName)
        {
            Parameter para = elem.LookupParameter(strName);
            return para == null ? null : para.AsString();
        }

        // A handler that keeps the message box's text and closes it.
        public static Action<Form> CloseBox(List<string> lstText)
        {
            return frm => { lstText.Add(MessageText(frm)); frm.Close(); };
        }

        // Feet to millimetres, rounded to 6 places.
        public static double Mm(double dFeet)
        {
            return Math.Round(dFeet * 304.8, 6);
        }

        // Runs the action and returns what it wrote to the console.
        public static string ConsoleOut(Action act)
        {
            TextWriter twOld = Console.Out;
            StringWriter sw = new StringWriter();
            Console.SetOut(sw);
            try
            {
                act();
            }
            finally
            {
                Console.SetOut(twOld);
            }
            return sw.ToString();
        }

        // Runs the SQL on the SQLite file (made if missing), aArg as @p0, @p1, ...
        public static void Exec(string strPath, string strSql, params object[] aArg)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + strPath))
            {
                conn.Open();
                using (SqliteCommand cmd = new SqliteCommand(strSql, conn))
                {
                    for (int i = 0; i < aArg.Length; i++)
                    {
                        cmd.Parameters.AddWithValue("@p" + i, aArg[i]);
                    }
                    cmd.ExecuteNonQuery();
                }
            }
        }

        // tower.yjk beside the model with the YJK floors (No, LevelBottom, LevelTop) given as SQL rows.
        public static void WriteFloors(ExternalCommandData cmdData, string strRows)
        {
            Exec(Hi_TFilePath.ReturnYjkPath(Doc(cmdData).PathName), "CREATE TABLE Floor(No INTEGER, LevelBottom REAL, LevelTop REAL);" +
                "INSERT INTO Floor VALUES" + strRows + ";");
        }

        // model.db beside the model: its four tables, then strSql; returns its path.
        public static string ModelDb(ExternalCommandData cmdData, string strSql)
        {
            string strDb = Path.Combine(Path.GetDirectoryName(Doc(cmdData).PathName), "model.db");
            Exec(strDb, "CREATE TABLE Floor(No INTEGER, StdFlrID INTEGER, LevelB REAL, Height REAL);" +
                "CREATE TABLE StdFlrPara(StdFlrID INTEGER, Kind INTEGER, Paras REAL);" +
                "CREATE TABLE ProjectPara(ID INTEGER, ParaVal TEXT);" +
                "CREATE TABLE Slab(ID INTEGER, StdFlrID INTEGER, VertexX TEXT, VertexY TEXT);" + strSql);
            return strDb;
        }

        private const string m_strDwyTables =
            "CREATE TABLE Layer(ID INTEGER, Name TEXT);" +
            "CREATE TABLE Entity(ObjID INTEGER, Layer INTEGER, R INTEGER, G INTEGER, B INTEGER);" +
            "CREATE TABLE Line(ObjID INTEGER, X1 REAL, Y1 REAL, X2 REAL, Y2 REAL, CX REAL, CY REAL, Width INTEGER);" +
            "CREATE TABLE PolySeg(ObjID INTEGER, No INTEGER, X1 REAL, Y1 REAL, X2 REAL, Y2 REAL, CX REAL, CY REAL, WidthS REAL);" +
            "CREATE TABLE Text(ObjID INTEGER, X REAL, Y REAL, Value TEXT, Ang REAL, Height REAL, Align INTEGER, Width REAL);" +
            "CREATE TABLE MText(ObjID INTEGER, X REAL, Y REAL, Value TEXT, Ang REAL, Height REAL, Align INTEGER, Width REAL);" +
            "CREATE TABLE HatchSeg(ObjID INTEGER, No INTEGER, X1 REAL, Y1 REAL, X2 REAL, Y2 REAL, CX REAL, CY REAL);" +
            "CREATE TABLE Dim(ObjID INTEGER, X1 REAL, Y1 REAL, X2 REAL, Y2 REAL, LnX REAL, LnY REAL, Value TEXT);";

        // Writes a .dwy file (and its folder): the tables, then the rows of strRows.
        public static void WriteDwy(string strPath, string strRows)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(strPath));
            Exec(strPath, m_strDwyTables + strRows);
        }
    }
}
