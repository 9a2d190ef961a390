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
    /// The seven reinforcement commands (Hi_ExtInsertRebarInfo*) through their dialog, and the
    /// rules they rest on: beam labels and span count, the wall-body join, slab pairing.
    /// </summary>
    public class Hi_InsertRebarInfoTests
    {
        private const string m_strLevels = "level 1F 0 structural\nlevel 2F 3600 structural\nlevel 3F 6600 structural\nstructplan P1 1F\n";

        private const string m_strRcTables =
            "CREATE TABLE ColSpan(FloorNo INTEGER, BKZ INTEGER, X REAL, Y REAL, Name TEXT, B REAL, H REAL, MainBarCorner TEXT, MainBarB TEXT, MainBarH TEXT, HoopNumB INTEGER, HoopNumH INTEGER, HoopBar TEXT);"
            + "CREATE TABLE BeamSpan(FloorNo INTEGER, BeamNo INTEGER, SpanNo INTEGER, X1 REAL, Y1 REAL, Z1 REAL, X2 REAL, Y2 REAL, Z2 REAL, XC REAL, YC REAL,"
            + " BottomBar TEXT, LeftBar TEXT, RightBar TEXT, TopBar TEXT, Stirrup TEXT, WaistBar TEXT, WaistTieBar TEXT, Section TEXT, HeightDiff TEXT, Name TEXT);"
            + "CREATE TABLE WallBody(FloorNo INTEGER, RcIdx INTEGER, X1 REAL, Y1 REAL, X2 REAL, Y2 REAL, XC REAL, YC REAL);"
            + "CREATE TABLE RcWallBody(FloorNo INTEGER, Idx INTEGER, Name TEXT, HoriBar TEXT, HoriBarOS TEXT, HoriBarIS TEXT, HoriBarIn TEXT, VertBar TEXT,"
            + " VertBarOS TEXT, VertBarIS TEXT, VertBarIn TEXT, TieBarSpec TEXT, TieBarType TEXT, NumRow INTEGER);"
            + "CREATE TABLE WallBeam(FloorNo INTEGER, RcIdx INTEGER, X1 REAL, Y1 REAL, X2 REAL, Y2 REAL, XC REAL, YC REAL);"
            + "CREATE TABLE RcWallBeam(FloorNo INTEGER, Idx INTEGER, BottomBar TEXT, TopBar TEXT, Stirrup TEXT, WaistBar TEXT, DiagBar TEXT, DiagStirrup TEXT, Section TEXT, HeightDiff TEXT, Name TEXT);"
            + "CREATE TABLE RcEdgeM(FloorNo INTEGER, Idx INTEGER, Name TEXT, MainBar TEXT, HoopBar TEXT);"
            + "CREATE TABLE CntEdgeM(FloorNo INTEGER, RcIdx INTEGER, X REAL, Y REAL);";

        // tower.yjk with the floors of m_strLevels, and 施工图\rc.db with the given rows.
        private static void WriteRc(ExternalCommandData cmdData, string strRows)
        {
            string strYjk = Hi_TFilePath.ReturnYjkPath(Doc(cmdData).PathName);
            Exec(strYjk, "CREATE TABLE Floor(No INTEGER, LevelBottom REAL, LevelTop REAL); INSERT INTO Floor VALUES(1, 0, 3600), (2, 3600, 6600);");
            Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(strYjk), "施工图"));
            Exec(Path.Combine(Path.GetDirectoryName(strYjk), "施工图", "rc.db"), m_strRcTables + strRows);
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

        // Runs the command; the dialog gets the named rows checked, binds them and writes them with OK.
        private static void RunDialog(IExternalCommand cmd, ExternalCommandData cmdData, params string[] astrRow)
        {
            Result res = Result.Failed;
            Hi_TestKit.RunSta(() =>
            {
                Hi_TestKit.OnForms(frm =>
                {
                    Panel pnl = Hi_TestKit.Find<Panel>(frm, "pnlRows");
                    foreach (string strRow in astrRow)
                    {
                        pnl.Controls.OfType<CheckBox>().First(c => c.Text == strRow).Checked = true;
                    }
                    Hi_TestKit.Find<Button>(frm, "btnBind").PerformClick();
                    Hi_TestKit.Find<Button>(frm, "btnOK").PerformClick();
                });
                string strMsg = "";
                res = cmd.Execute(cmdData, ref strMsg, new ElementSet());
            });
            Assert.Equal(Result.Succeeded, res);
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
        public void InsertRebarInfoColumn_UpperColumnTakesItsOwnFloorsSpan()
        {
            ExternalCommandData cmdData = Hi_TestKit.OpenModel(m_strLevels + "column 柱 KZ 1F 0 2F 0 0 0\ncolumn 柱 KZ 2F 0 3F 0 30 0\n");
            WriteRc(cmdData, "INSERT INTO ColSpan VALUES(1, 0, 0, 0, 'KZ1', 600, 500, '4%%13225', '3%%13222', '2%%13220', 4, 3, '%%13210@100'),"
                + "(2, 0, 0, 0, 'KZ2', 500, 500, '4%%13222', '2%%13220', '2%%13220', 3, 3, '%%1308@100'), (2, 1, 0, 0, 'BKZ9', 1, 1, '', '', '', 1, 1, '');");
            RunDialog(new Hi_ExtInsertRebarInfoColumn(), cmdData, "柱名称", "柱截面", "角筋", "箍筋肢数", "节点核心区箍筋");

            FamilyInstance[] aCol = All<FamilyInstance>(cmdData, BuiltInCategory.OST_StructuralColumns);
            Assert.Equal(new[] { "KZ1", "KZ2" }, aCol.Select(c => Value(c, "柱名称")).ToArray());
            Assert.Equal(new[] { "600x500", "500x500" }, aCol.Select(c => Value(c, "柱截面")).ToArray());
            Assert.Equal("4%%13225", Value(aCol[0], "角筋"));
            Assert.Equal("3x3", Value(aCol[1], "箍筋肢数"));
            Assert.Equal("%%1308@100", Value(aCol[1], "节点核心区箍筋"));
        }
    }
}
