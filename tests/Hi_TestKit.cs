using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RevitTool;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RevitTemplete.Tests
{
    /// <summary>
    /// Test helpers: a model written to a temporary folder and opened in the Revit stand-in, the
    /// command run as Revit or behind the licence check, and modal windows driven from a timer.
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
        /// Runs the command as Revit does, through Execute.
        /// </summary>
        public static Result Execute(IExternalCommand cmd, ExternalCommandData cmdData, out string strMessage)
        {
            string strMsg = "";
            Result res = Result.Cancelled;
            RunSta(() => res = cmd.Execute(cmdData, ref strMsg, new ElementSet()));
            strMessage = strMsg;
            return res;
        }

        /// <summary>
        /// Runs the command behind its licence check, as Execute would after the check passed.
        /// </summary>
        public static void PlugIn(Hi_ExtApplication cmd, ExternalCommandData cmdData)
        {
            cmd.m_commandData = cmdData;
            cmd.m_Doc = cmdData.Application.ActiveUIDocument.Document;
            RunSta(cmd.PlugIn);
        }

        /// <summary>
        /// Runs the action on a new STA thread and rethrows what it threw.
        /// </summary>
        public static void RunSta(Action action)
        {
            Exception exThrown = null;
            Thread th = new Thread(() =>
            {
                try
                {
                    action();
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
        /// From now on, on the calling UI thread, hands each window that opens to the handlers in
        /// turn; a handler closes or drives its window. Call it inside RunSta before the window opens.
        /// </summary>
        public static void OnForms(params Action<Form>[] handlers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(handlers);
            HashSet<Form> seen = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                foreach (Form frm in Application.OpenForms)
                {
                    if (!frm.Visible || seen.Contains(frm))
                    {
                        continue;
                    }
                    seen.Add(frm);
                    queue.Dequeue()(frm);
                    if (queue.Count == 0)
                    {
                        timer.Stop();
                    }
                    break;
                }
            };
            timer.Start();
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
            Control[] ctls = frm.Controls.Find(strName, true);
            Assert.True(ctls.Length > 0, "no control " + strName);
            return (T)ctls[0];
        }
    }
}
