/*
 * The tests run Hi_FloorTable, which draws a floor-level table from the model's structural levels
 * and a model.db beside the model. The column list, ratio and options live in static
 * Hi_FloorTablePara fields that keep their values from one run to the next, so each test resets
 * them with SetPara first. Run feeds the pick point to standard input as "x y" in mm, where a
 * blank line cancels the pick, and passes each dialog and message form to the handlers in turn.
 * Grid then rebuilds the drawn table as text by matching each TextNote's position to a cell
 * centre, and the tests check the lines, brackets and notes in the active view.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;
using static RevitTemplete.Tests.Hi_TestKit;

namespace RevitTemplete.Tests
{
    /// <summary>
    /// The floor-level table: the dialog, the pick, the table drawn from the structural levels and
    /// the model database, and the rules of its cell texts.
    /// </summary>
    public class Hi_FloorTableTests
    {
        // Three structural levels, listed out of elevation order, and one that is not structural.
        private const string m_strModel3 = "level 3F 6600 structural\nlevel 1F 0 structural\nlevel 2F 3600 structural\n" +
            "level 屋面装饰 8000\nstructplan 结构平面1F 1F\nview3d {3D}\nactive 结构平面1F\n";
        /// <summary>
        /// Four structural levels 3000 mm apart, used with a three-floor database to check basement
        /// numbering.
        /// </summary>
        private const string m_strModel4 = "level 1F 0 structural\nlevel 2F 3000 structural\nlevel 3F 6000 structural\n" +
            "level 4F 9000 structural\nstructplan 结构平面1F 1F\n";

        [Fact]
        public void FloorTable_DrawsTheRowsAndCellTextsOfTheStructuralLevels()
        {
            // The levels come from m_strModel3: the table lists its three structural levels, and
            // 屋面装饰 is left out.
            ExternalCommandData cmdData = OpenModel(m_strModel3);
            // Floor 1 is standard floor 1, floor 2 standard floor 2: beam concrete (5), slab
            // thickness (1), beam main bars (7).
            WriteModelDb(cmdData, "0", 2, 1, 5, 350, 1, 1, 150, 1, 7, 2, 2, 5, 300, 2, 1, 120, 2, 7, 3);
            SetPara("层号", "楼层标高(m)", "层高(m)", "梁混凝土强度等级", "板厚(mm)", "梁主筋类别");
            // The pick at (1000, 2000) mm is the table's top-left corner, which matches dLeft and
            // the first row line passed to Grid.
            Document doc = Run(cmdData, "1000 2000", frm =>
            {
                DataGridView dgvContent = Find<DataGridView>(frm, "dgv_ContentValue");
                // Moves 标高名称 from the available list into the table as a seventh column.
                dgvContent.CurrentCell = dgvContent.Rows[1].Cells[0];      // 标高名称
                Find<Button>(frm, "btn_SelRight").PerformClick();
                Find<CheckBox>(frm, "chk_TableEdgeLine").Checked = true;
                Find<CheckBox>(frm, "chk_btnRf").Checked = true;
                Find<ComboBox>(frm, "cbx_RfLevel1").SelectedItem = "1F";
                Find<ComboBox>(frm, "cbx_RfLevel2").SelectedItem = "2F";
                Find<RadioButton>(frm, "rbt_RfDirectL").Checked = true;
                Find<CheckBox>(frm, "chk_btnEm").Checked = true;
                Find<ComboBox>(frm, "cbx_EmLevel1").SelectedItem = "1F";
                Find<ComboBox>(frm, "cbx_EmLevel2").SelectedItem = "3F";
                Find<RadioButton>(frm, "rbt_EmDirectR").Checked = true;
                Find<CheckBox>(frm, "chk_FixEnd").Checked = true;
                Find<ComboBox>(frm, "cbx_FixEnd").SelectedItem = "1F";
                Find<CheckBox>(frm, "cbx_ThickLine").Checked = true;
                Find<CheckBox>(frm, "cbx_FixText").Checked = true;
                ClickOk(frm);
            });

            // The header row is doubled for the eight-character label; rows 1600, header 3200.
            double[] adRowY = { 2000, 400, -1200, -2800, -6000 };
            // Beam concrete 350 shows as C35 and 300 as C30, and bar kind 2 shows as HRB335 and 3
            // as HRB400. The top level 3F becomes the 屋顶 row, with empty cells except its
            // elevation and level name.
            Assert.Equal(new[]
            {
                "屋顶|6.600|||||3F",
                "2|3.600|3.000|C30|120|HRB400|2F",
                "1|0.000|3.600|C35|150|HRB335|1F",
                "层号|楼层标高(m)|层高(m)|梁混凝土\r\n强度等级|板厚(mm)|梁主筋类别|标高名称"
            }, Grid(doc, 1000, adRowY, 7));

            // Every grid line with the frame, and the footer line; the thick one is the floor line of 1F.
            List<DetailCurve> lstLine = InView<DetailCurve>(doc);
            // There are 5 row lines, 8 column lines for 7 columns, and the footer line.
            Assert.Equal(5 + 8 + 1, lstLine.Count);
            DetailCurve dcThick = lstLine.Single(dc => dc.LineStyle.Name == "层高表粗线");
            Assert.Equal(-2800, Mm(dcThick.GeometryCurve.GetEndPoint(0).Y));

            // The brackets span 1F-2F on the left and 1F-3F on the right, with their labels.
            List<FamilyInstance> lstBracket = InView<FamilyInstance>(doc);
            // The left bracket spans one 1600 row (1F-2F), and the right spans two (1F-3F), so
            // 3200.
            Assert.Equal(new[] { "柱表括号左 1600", "柱表括号右 3200" },
                lstBracket.Select(fi => fi.Name + " " + fi.LookupParameter("括号长度").AsValueString()));
            List<string> lstText = InView<TextNote>(doc).Select(tn => tn.Text).ToList();
            Assert.Contains("底部加强区范围", lstText);
            Assert.Contains("约束边缘构件范围", lstText);
            Assert.Contains("结构层楼面标高\r\n结  构  层  高", lstText);
            Assert.Contains("上部结构嵌固端位置：0.000", lstText);
            // The first note found has the content text type.
            Assert.Equal("层高表内容文字", InView<TextNote>(doc).First().TextNoteType.Name);
        }

        [Fact]
        public void FloorTable_InA3DViewSaysSoAndDrawsNothing()
        {
            // Same model, but with the 3D view active.
            ExternalCommandData cmdData = OpenModel(m_strModel3 + "active {3D}\n");
            SetPara("层号");
            List<string> lstMsg = new List<string>();
            Document doc = Run(cmdData, "1000 2000", ClickOk, CloseBox(lstMsg));
            Assert.Equal(new[] { "请在平面视图中插入楼层表！" }, lstMsg);
            Assert.Empty(InView<TextNote>(doc));
            Assert.Empty(InView<DetailCurve>(doc));
        }

        [Fact]
        public void FloorTable_CancelledPickStopsQuietly()
        {
            ExternalCommandData cmdData = OpenModel(m_strModel3);
            SetPara("层号");
            // An empty pick line cancels. The document is not modifiable afterwards, so no
            // transaction is left open.
            Document doc = Run(cmdData, "", ClickOk);
            Assert.Empty(InView<TextNote>(doc));
            Assert.False(doc.IsModifiable);
        }

        [Fact]
        public void FloorNumbers_BelowProjectParameter106_AreBasementFloors()
        {
            ExternalCommandData cmdData = OpenModel(m_strModel4);
            // Project parameter 106 is "2". Floor 3 becomes "1" and floors 2 and 1 become B1 and
            // B2, and the top level 4F is the 屋顶 row.
            WriteModelDb(cmdData, "2", 3);
            SetPara("层号");
            Document doc = Run(cmdData, "0 0", ClickOk);
            Assert.Equal(new[] { "屋顶", "1", "B1", "B2", "层号" }, Grid(doc, 0, new double[] { 0, -1600, -3200, -4800, -6400, -8000 }, 1));
        }

        [Fact]
        public void Covers_Stored9999_AreShownAs20()
        {
            ExternalCommandData cmdData = OpenModel(m_strModel3);
            // Kind 0 is the beam cover, 14 the column cover and 3 the slab cover. Floor 1 (row 2)
            // stores 9999 for the beam, which shows as 20, and floor 2 stores 9999 for column and
            // slab.
            WriteModelDb(cmdData, "0", 2, 1, 0, 9999, 1, 14, 30, 1, 3, 15, 2, 0, 25, 2, 14, 9999, 2, 3, 9999);
            SetPara("梁钢筋保护层厚度", "柱钢筋保护层厚度", "板钢筋保护层厚度");
            Document doc = Run(cmdData, "0 0", ClickOk);
            List<string> lstRow = Grid(doc, 0, new double[] { 0, -1600, -3200, -4800 }, 3);
            Assert.Equal("25|20|20", lstRow[1]);
            Assert.Equal("20|30|15", lstRow[2]);
        }

        [Fact]
        public void ConcreteGrades_AreTheStoredValueTruncatedOverTen()
        {
            ExternalCommandData cmdData = OpenModel(m_strModel3);
            // Kind 4 is the column concrete and 6 the wall concrete. 325 / 10 gives C32.5, and
            // 409.9 / 10 = 40.99 is cut to C40.9, not rounded to C41.0.
            WriteModelDb(cmdData, "0", 2, 1, 4, 325, 1, 6, 409.9f, 2, 4, 600, 2, 6, 500);
            SetPara("柱混凝土强度等级", "墙混凝土强度等级");
            Document doc = Run(cmdData, "0 0", ClickOk);
            List<string> lstRow = Grid(doc, 0, new double[] { 0, -1600, -3200, -4800 }, 2);
            Assert.Equal("C60|C50", lstRow[1]);
            Assert.Equal("C32.5|C40.9", lstRow[2]);
        }

        [Fact]
        public void LongColumnLabels_AreSplitIntoADoubleHeightHeader()
        {
            ExternalCommandData cmdData = OpenModel(m_strModel3);
            // Kind 19 value 3 shows as HRB400 and kind 15 value 300 as C30, on both floors.
            WriteModelDb(cmdData, "0", 2, 1, 19, 3, 1, 15, 300, 2, 19, 3, 2, 15, 300);
            SetPara("层号", "墙水平分布筋类别", "支撑混凝土强度等级");
            Document doc = Run(cmdData, "0 0", ClickOk);
            List<string> lstRow = Grid(doc, 0, new double[] { 0, -1600, -3200, -4800, -8000 }, 3);
            // Substring(2) drops the floor number "1" and its '|' from floor 1's row.
            Assert.Equal("HRB400|C30", lstRow[2].Substring(2));
            // The 8-character label splits 3 + 5 and the 9-character one 5 + 4, which doubles the
            // header to 3200, as the last row line at -8000 shows.
            Assert.Equal("层号|墙水平\r\n分布筋类别|支撑混凝土\r\n强度等级", lstRow[3]);
        }

        [Fact]
        public void DrawRatio_TypedInTheDialog_ScalesTheTable()
        {
            ExternalCommandData cmdData = OpenModel(m_strModel3);
            WriteModelDb(cmdData, "0", 2);
            SetPara("层号", "楼层标高(m)");
            Document doc = Run(cmdData, "1000 2000", frm =>
            {
                Find<TextBox>(frm, "tbx_DrawRatio").Text = "50";
                Find<CheckBox>(frm, "chk_TableEdgeLine").Checked = true;
                ClickOk(frm);
            });
            // The typed ratio is stored in the static settings.
            Assert.Equal(50, Hi_FloorTablePara.DrawRatio);
            // Columns 3000 wide and rows 800 high; the footer line is the last one.
            List<Curve> lstLine = InView<DetailCurve>(doc).Select(dc => dc.GeometryCurve).ToList();
            // The footer line is drawn last, so removing it leaves only grid lines.
            lstLine.RemoveAt(lstLine.Count - 1);
            // At 1:50 the cells are half of their 1:100 size. Two columns 3000 wide from x 1000
            // give vertical lines at 1000, 4000 and 7000, and four rows of 800 give horizontal
            // lines from 2000 down to -1200.
            Assert.Equal(new double[] { 1000, 4000, 7000 }, lstLine.Where(cv => Mm(cv.GetEndPoint(0).X) == Mm(cv.GetEndPoint(1).X))
                .Select(cv => Mm(cv.GetEndPoint(0).X)));
            Assert.Equal(new double[] { 2000, 1200, 400, -400, -1200 }, lstLine.Where(cv => Mm(cv.GetEndPoint(0).Y) == Mm(cv.GetEndPoint(1).Y))
                .Select(cv => Mm(cv.GetEndPoint(0).Y)));
        }

        [Fact]
        public void FloorTableDialog_ABadRatioKeepsTheSettingsAndAnEmptyColumnListOpensAgain()
        {
            ExternalCommandData cmdData = OpenModel(m_strModel3);
            SetPara("层号");
            List<string> lstMsg = new List<string>();
            // The pick is empty, so the command stops after the dialog and only the stored
            // settings are checked.
            Run(cmdData, "", frm =>
            {
                DataGridView dgvSel = Find<DataGridView>(frm, "dgv_SelectionValue");
                dgvSel.CurrentCell = dgvSel.Rows[0].Cells[0];
                // Moves 层号, the only chosen column, back out, which leaves the table with no
                // columns.
                Find<Button>(frm, "btn_SelLeft").PerformClick();
                Find<TextBox>(frm, "tbx_DrawRatio").Text = "1:50";
                ClickOk(frm);
                // After the rejected ratio, nothing is stored: the column list still holds 层号.
                Assert.Equal(new[] { "层号" }, Hi_FloorTablePara.SelectionValue);
                Find<TextBox>(frm, "tbx_DrawRatio").Text = "50";
                ClickOk(frm);
            }, CloseBox(lstMsg));
            Assert.Equal(new[] { "请输入正确的绘制比例!" }, lstMsg);
            Assert.Empty(Hi_FloorTablePara.SelectionValue);
            Assert.Equal(50, Hi_FloorTablePara.DrawRatio);

            int nRow = -1;
            Run(cmdData, "", frm =>
            {
                // The next dialog opens with the stored empty column list.
                nRow = Find<DataGridView>(frm, "dgv_SelectionValue").RowCount;
                Find<Button>(frm, "btn_Cancel").PerformClick();
            });
            Assert.Equal(0, nRow);
        }

        // The table settings a test starts from: the columns, 1:100, no frame, brackets or fixed end.
        private static void SetPara(params string[] astrColumn)
        {
            // Hi_FloorTablePara is static and would otherwise carry one test's choices into the
            // next.
            Hi_FloorTablePara.SelectionValue = astrColumn.ToList();
            Hi_FloorTablePara.DrawRatio = 100;
            Hi_FloorTablePara.TableEdgeLine = false;
            Hi_FloorTablePara.ReinForce = false;
            Hi_FloorTablePara.EdgeMember = false;
            Hi_FloorTablePara.FixEnd = false;
            Hi_FloorTablePara.RfLevel1 = "";
        }

        // A handler that clicks OK.
        private static void ClickOk(Form frm)
        {
            Find<Button>(frm, "btn_OK").PerformClick();
        }

        // Runs the command behind the licence check; the dialog and any message go to the handlers.
        private static Document Run(ExternalCommandData cmdData, string strPick, params Action<Form>[] aHandler)
        {
            // The newline ends the line, so "" becomes a blank line that cancels the pick, while
            // "0 0" gives a point at the origin.
            Console.SetIn(new StringReader(strPick + "\n"));
            PlugIn(new Hi_FloorTable(), cmdData, aHandler);
            return Doc(cmdData);
        }

        /// <summary>
        /// model.db beside the model: nFloors floors (floor i on standard floor i), project
        /// parameter 106, and standard-floor parameters as (standard floor, kind, value) triples.
        /// </summary>
        private static void WriteModelDb(ExternalCommandData cmdData, string strUnder, int nFloors, params float[] afPara)
        {
            string strDb = ModelDb(cmdData, "");
            // Parameter 106 sets which floor numbers become basement floors, as
            // FloorNumbers_BelowProjectParameter106 shows.
            Exec(strDb, "INSERT INTO ProjectPara VALUES(106, @p0)", strUnder);
            for (int i = 1; i <= nFloors; i++)
            {
                // @p0 is used twice, so floor i is placed on standard floor i.
                Exec(strDb, "INSERT INTO Floor VALUES(@p0, @p0, 0, 3000)", i);
            }
            for (int i = 0; i < afPara.Length; i += 3)
            {
                // The standard floor and kind are cast to int, while the value stays a float so
                // that 409.9 reaches the database.
                Exec(strDb, "INSERT INTO StdFlrPara VALUES(@p0, @p1, @p2)", (int)afPara[i], (int)afPara[i + 1], afPara[i + 2]);
            }
        }

        /// <summary>
        /// The cell texts of the table, a row per line top first, columns joined by '|'. Cells are
        /// 6000 mm wide from dLeft; adRowY holds the row lines top first. A note's top is its
        /// coordinate; its middle is 400 mm (8 mm at 1:100) lower per line.
        /// </summary>
        private static List<string> Grid(Document doc, double dLeft, double[] adRowY, int nCol)
        {
            List<TextNote> lstNote = InView<TextNote>(doc);
            List<string> lstRow = new List<string>();
            for (int r = 0; r < adRowY.Length - 1; r++)
            {
                string[] astrCell = new string[nCol];
                for (int c = 0; c < nCol; c++)
                {
                    // A note matches a cell when its x is the cell centre and its coordinate,
                    // minus 400 per text line, equals the row's middle. For example, a one-line
                    // note for c 0 from dLeft 1000 is at x 4000, and in the row from 2000 to 400
                    // its y is 1200 + 400 = 1600.
                    TextNote tnCell = lstNote.FirstOrDefault(tn => Mm(tn.Coord.X) == dLeft + 6000 * c + 3000 &&
                        Mm(tn.Coord.Y) - 400 * tn.Text.Split('\n').Length == (adRowY[r] + adRowY[r + 1]) / 2);
                    // A cell with no matching note is shown as "".
                    astrCell[c] = tnCell == null ? "" : tnCell.Text;
                }
                lstRow.Add(string.Join("|", astrCell));
            }
            return lstRow;
        }
    }
}
