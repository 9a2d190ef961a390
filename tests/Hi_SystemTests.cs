/*
 * Checks the help and font-install commands and the licence gate, each run through Execute against
 * a one-level model. The help test expects a message naming the manual's path when the manual
 * cannot be opened. The font test looks for a log file the installer writes. The licence test
 * expects Failed, the licence message and no new window.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using RevitTool;
using Xunit;

namespace RevitTemplete.Tests
{
    /// <summary>
    /// The help and font commands, and the licence check in front of the licensed commands.
    /// </summary>
    public class Hi_SystemTests
    {
        private const string m_strModel = "level 标高1 0 structural\nstructplan 结构平面1 标高1\nactive 结构平面1\n";

        [Fact]
        public void HelpDocument_ShowsItsMessageWhenTheShellCannotOpenTheManual()
        {
            // Mono has no shell opener for the PDF, so Process.Start fails and the command shows its message.
            ExternalCommandData cmdData = Hi_TestKit.OpenModel(m_strModel);
            List<string> lstText = new List<string>();
            string strMsg;
            Result resCmd = Hi_TestKit.Execute(new Hi_HelpDocument(), cmdData, out strMsg, Hi_TestKit.CloseBox(lstText));
            string strPdf = Hi_TFilePath.ReturnProgramPath() + "Help\\用户手册.pdf";
            // The manual exists, so the failure message comes from opening it, not from a missing
            // file.
            Assert.True(File.Exists(strPdf));
            Assert.Equal(Result.Succeeded, resCmd);
            Assert.Equal(new[] { "打开文档失败，请在路径" + strPdf + "下查看帮助文档" }, lstText);
        }

        [Fact]
        public void InstallFont_StartsTheFontPatchInstaller()
        {
            string strLog = Hi_TFilePath.ReturnProgramPath() + "Fonts\\字体补丁.log";
            // The old log is deleted first, so a log that appears proves this run started the
            // installer.
            File.Delete(strLog);
            ExternalCommandData cmdData = Hi_TestKit.OpenModel(m_strModel);
            string strMsg;
            Assert.Equal(Result.Succeeded, Hi_TestKit.Execute(new Hi_InstallFont(), cmdData, out strMsg));
            // The installer runs apart from the command, so the test polls up to 100 times every
            // 100 ms.
            for (int i = 0; i < 100 && !File.Exists(strLog); i++)
            {
                Thread.Sleep(100);
            }
            Assert.Contains("font-patch installer stand-in", File.ReadAllText(strLog));
        }

        [Fact]
        public void LicensedCommand_FailsWithTheLicenceMessageAndOpensNoDialog()
        {
            ExternalCommandData cmdData = Hi_TestKit.OpenModel(m_strModel);
            // Forms are counted before and after the run to show the failed check opened no
            // dialog.
            int nForms = Application.OpenForms.Count;
            string strMsg;
            // Execute goes through the licence check, unlike PlugIn, so the command stops there.
            Result resCmd = Hi_TestKit.Execute(new Hi_FloorTable(), cmdData, out strMsg);
            Assert.Equal(Result.Failed, resCmd);
            Assert.Equal("软件授权验证未通过，无法使用此功能", strMsg);
            Assert.Equal(nForms, Application.OpenForms.Count);
        }
    }
}
