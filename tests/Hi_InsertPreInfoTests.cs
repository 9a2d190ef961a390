using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Mono.Data.Sqlite;
using RevitTool;
using Xunit;

namespace RevitTemplete.Tests
{
    /// <summary>
    /// The six pre-processing commands (Hi_ExtInsertPreInfo*) with their dialog, and the rules
    /// they rest on: geometry matching, floor ranges, restraint texts, value conversion.
    /// </summary>
    public class Hi_InsertPreInfoTests
    {
        private const string m_strLevels = "level 1F 0 structural\nlevel 2F 3600 structural\nlevel 3F 7200 structural\nstructplan P1 1F\n";

        // The YJK project tower.yjk: two floors and the member tables, then the given rows.
        private static void WriteYjk(ExternalCommandData cmdData, string strRows)
        {
            Exec(Hi_TFilePath.ReturnYjkPath(Doc(cmdData).PathName),
                "CREATE TABLE Floor(No INTEGER, LevelBottom REAL, LevelTop REAL);"
                + "CREATE TABLE Beam(FloorNo INTEGER, Idx INTEGER, X1 REAL, Y1 REAL, Z1 REAL, X2 REAL, Y2 REAL, Z2 REAL, XC REAL, YC REAL);"
                + "CREATE TABLE Column(FloorNo INTEGER, Idx INTEGER, X1 REAL, Y1 REAL, Z1 REAL, X2 REAL, Y2 REAL, Z2 REAL);"
                + "CREATE TABLE Brace(FloorNo INTEGER, Idx INTEGER, X1 REAL, Y1 REAL, Z1 REAL, X2 REAL, Y2 REAL, Z2 REAL);"
                + "CREATE TABLE Wall(FloorNo INTEGER, Idx INTEGER, X1 REAL, Y1 REAL, Z1 REAL, X2 REAL, Y2 REAL, Z2 REAL, XC REAL, YC REAL);"
                + "INSERT INTO Floor VALUES(1, 0, 3600), (2, 3600, 7200);" + strRows);
        }

        // spre.db beside the project: rows of SpreValue(FloorNo, Kind, MdlNo, Slot, Name, Value).
        private static void WriteSpre(ExternalCommandData cmdData, string strValues)
        {
            Exec(Path.Combine(Path.GetDirectoryName(Doc(cmdData).PathName), "spre.db"),
                "CREATE TABLE SpreValue(FloorNo INTEGER, Kind TEXT, MdlNo INTEGER, Slot INTEGER, Name TEXT, Value TEXT);"
                + "INSERT INTO SpreValue VALUES" + strValues + ";");
        }

        private static void Exec(string strPath, string strSql)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + strPath))
            {
                conn.Open();
                using (SqliteCommand cmd = new SqliteCommand(strSql, conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }

        private static Document Doc(ExternalCommandData cmdData)
        {
            return cmdData.Application.ActiveUIDocument.Document;
        }

        // Runs the command; the dialog gets the named rows checked ("name" or "name=parameter"),
        // binds them and writes them with OK.
        private static void RunDialog(IExternalCommand cmd, ExternalCommandData cmdData, params string[] astrRow)
        {
            string strTitle = null;
            Result res = Result.Failed;
            Hi_TestKit.RunSta(() =>
            {
                Hi_TestKit.OnForms(frm =>
                {
                    strTitle = frm.Text;
                    Panel pnl = Hi_TestKit.Find<Panel>(frm, "pnlRows");
                    foreach (string strRow in astrRow)
                    {
                        string[] astr = strRow.Split('=');
                        CheckBox chk = pnl.Controls.OfType<CheckBox>().First(c => c.Text == astr[0]);
                        ComboBox cmb = Hi_TestKit.Find<ComboBox>(frm, chk.Name.Replace("chk", "cmb"));
                        Assert.Equal(astr[0], cmb.Text);
                        chk.Checked = true;
                        if (astr.Length > 1)
                        {
                            cmb.Text = astr[1];
                        }
                    }
                    Hi_TestKit.Find<Button>(frm, "btnBind").PerformClick();
                    Hi_TestKit.Find<Button>(frm, "btnOK").PerformClick();
                });
                string strMsg = "";
                res = cmd.Execute(cmdData, ref strMsg, new ElementSet());
            });
            Assert.Equal(Result.Succeeded, res);
            Assert.NotNull(strTitle);
        }

        private static string Value(Element elem, string strName)
        {
            Parameter para = elem.LookupParameter(strName);
            return para == null ? null : para.AsString();
        }

        private static T[] All<T>(ExternalCommandData cmdData, BuiltInCategory bic) where T : Element
        {
            return new FilteredElementCollector(Doc(cmdData)).OfCategory(bic).WhereElementIsNotElementType().OfType<T>().ToArray();
        }

        [Fact]
        public void InsertPreInfoBeam_WritesTheCheckedAttributesIntoTheChosenParameters()
        {
            ExternalCommandData cmdData = Hi_TestKit.OpenModel(m_strLevels + "beam 混凝土梁 KL300x600 2F 0 0 3600 6000 0 3600\n");
            WriteYjk(cmdData, "INSERT INTO Beam VALUES(1, 0, 6000, 20, 3600, 0, 20, 3600, NULL, NULL);");
            WriteSpre(cmdData, "(1, 'Beam', 1, 0, 'BeamConcreteGrade', 'C35'), (1, 'Beam', 1, 0, 'BeamGangDuCoef', '0.8549'),"
                + "(1, 'Beam', 1, 0, 'BeamRest', '1 2'), (1, 'Beam', 1, 0, 'BeamKZDJ', '二级')");
            RunDialog(new Hi_ExtInsertPreInfoBeam(), cmdData, "梁混凝土强度等级", "梁刚度系数=刚度系数", "左端约束情况", "右端约束情况");

            FamilyInstance beam = All<FamilyInstance>(cmdData, BuiltInCategory.OST_StructuralFraming).Single();
            Assert.Equal("C35", Value(beam, "梁混凝土强度等级"));
            Assert.Equal("0.85", Value(beam, "刚度系数"));
            Assert.Equal("铰接", Value(beam, "左端约束情况"));
            Assert.Equal("滑动", Value(beam, "右端约束情况"));
            Assert.Null(beam.LookupParameter("梁刚度系数"));
            Assert.Null(beam.LookupParameter("梁抗震等级"));
        }
    }
}
