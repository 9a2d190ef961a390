/*
 * The tests open a model from a text description and write a YJK floor table and .dwy drawings,
 * which are SQL insert scripts, into the model's folder. They then run each drawing command
 * through PlugIn with handlers that get the dialog form, read its dgv_Floor columns, tick rows and
 * click OK or Cancel. Results are read back by collecting a view's elements that carry the
 * command's tag and taking each line's start Y in mm. Hi_ExtDelDrawing runs afterwards to check
 * that only the active view's drawing is removed. Each test builds its own project through
 * OpenProject, and in that project floor n's top is level (n+1)F.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RevitTool;
using Xunit;
using static RevitTemplete.Tests.Hi_TestKit;
using View = Autodesk.Revit.DB.View;

namespace RevitTemplete.Tests
{
    /// <summary>
    /// The construction-drawing commands: the floor dialog, the drawing of 施工图\*.dwy files into
    /// plan views and Hi_ExtDelDrawing, on YJK files the tests write.
    /// </summary>
    public class Hi_DrawingDwyTests
    {
        // YJK floor 1 (0–3600) has its top at 2F, floor 2 (3600–7200) at 3F.
        private const string m_strModel = "level 1F 0 structural\nlevel 2F 3600 structural\nlevel 3F 7200 structural\n" +
            "structplan 结构平面1F 1F\nstructplan 结构平面2F 2F\nview3d {3D}\nactive 结构平面1F\n";

        // The base list of 施工图设置\DSevData_Plan.xml: AXIS and 边缘构件填充.
        private const string m_strPlanXml = "<DSevData><abcC Value=\"AXIS%1\" /><abcC Value=\"边缘构件填充%2\" /><abcD Value=\"墙%3\" /></DSevData>";

        /// <summary>
        /// A drawing with one line at y = dY on the layer strLayer and an axis line on the base layer AXIS.
        /// </summary>
        private static string LineDwy(string strLayer, double dY)
        {
            return "INSERT INTO Layer VALUES(1,'" + strLayer + "'),(2,'AXIS');INSERT INTO Entity VALUES(1,1,255,0,0),(2,2,255,255,255);" +
                "INSERT INTO Line VALUES(1,0," + dY + ",6000," + dY + ",NULL,NULL,35),(2,0,-1000,0,7000,NULL,NULL,0);";
        }

        /// <summary>
        /// Opens the model with a YJK project of nFloors floors of 3600 mm, the plan settings and
        /// the named drawings (file name, rows) in 施工图.
        /// </summary>
        private static ExternalCommandData OpenProject(int nFloors, params string[] astrDrawing)
        {
            ExternalCommandData cmdData = OpenModel(m_strModel);
            string strDir = Path.GetDirectoryName(Doc(cmdData).PathName);
            // Each floor is a (number, bottom, top) row, 3600 mm apart; for nFloors 2 this gives
            // "(1,0,3600),(2,3600,7200)".
            string strRows = string.Join(",", Enumerable.Range(1, nFloors).Select(n => "(" + n + "," + (n - 1) * 3600 + "," + n * 3600 + ")"));
            WriteFloors(cmdData, strRows);
            // The plan settings hold the base layers, and the last test deletes this file to show
            // what is drawn without them.
            Directory.CreateDirectory(Path.Combine(strDir, "施工图设置"));
            File.WriteAllText(Path.Combine(strDir, "施工图设置", "DSevData_Plan.xml"), m_strPlanXml);
            // astrDrawing holds pairs: an even index is a file name and the next index is its
            // rows, so an odd count throws at astrDrawing[i + 1].
            for (int i = 0; i < astrDrawing.Length; i += 2)
            {
                WriteDwy(Path.Combine(strDir, "施工图", astrDrawing[i]), astrDrawing[i + 1]);
            }
            return cmdData;
        }

        private static List<Element> Tagged(Document doc, View view, string strTag)
        {
            // Keeps the elements owned by the view whose entity read under strTag holds strTag
            // itself, which is how a command marks what it drew.
            return new FilteredElementCollector(doc, view.Id).ToElements()
                .Where(e => Hi_TPara.GetElementEntity(e, strTag, strTag) == strTag).ToList();
        }

        // An edge-member hatch, a layer of the base list.
        private const string m_strHatch = "INSERT INTO Layer VALUES(3,'边缘构件填充');INSERT INTO Entity VALUES(3,3,0,0,0);" +
            "INSERT INTO HatchSeg VALUES(3,1,0,0,500,0,NULL,NULL),(3,2,500,0,500,500,NULL,NULL),(3,3,500,500,0,0,NULL,NULL);";

        private static DataGridView Grid(Form frm)
        {
            return Find<DataGridView>(frm, "dgv_Floor");
        }

        /// <summary>
        /// The cells of column nCol, row by row, as text.
        /// </summary>
        private static string[] Column(Form frm, int nCol)
        {
            // Convert.ToString turns an empty cell (null) into "", so unset cells compare as empty
            // strings.
            return Grid(frm).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[nCol].Value)).ToArray();
        }

        /// <summary>
        /// Checks the row nRow and draws with the dialog's OK.
        /// </summary>
        private static Action<Form> DrawRow(int nRow, Action<Form> actBefore = null)
        {
            // actBefore runs first, so a style or settings change it makes is already in place
            // when the row is ticked and OK is clicked.
            return frm =>
            {
                if (actBefore != null)
                {
                    actBefore(frm);
                }
                // Column 0 is the row's check box, and only ticked rows are drawn.
                Grid(frm).Rows[nRow].Cells[0].Value = true;
                Find<Button>(frm, "btn_OK").PerformClick();
            };
        }

        private static double LineY(Element e)
        {
            // The start point is used, and the tests' drawn lines are horizontal, so this is the
            // line's y in mm.
            return Mm(((DetailCurve)e).GeometryCurve.GetEndPoint(0).Y);
        }

        /// <summary>
        /// Deletes the drawings of the active view and returns the messages shown.
        /// </summary>
        private static List<string> DelDrawing(ExternalCommandData cmdData)
        {
            List<string> lstMsg = new List<string>();
            // CloseBox(lstMsg) collects the texts of the message boxes the command shows, so the
            // caller can check them.
            PlugIn(new Hi_ExtDelDrawing(), cmdData, CloseBox(lstMsg));
            return lstMsg;
        }

        [Fact]
        public void DrawingBeam_DrawsEachFloorIntoTheChosenOrANewViewAndDelDrawingRemovesThem()
        {
            // Two floors with a beam drawing each: floor 1 at y 100 and floor 2 at y 200.
            ExternalCommandData cmdData = OpenProject(2, "BeamPlan1.dwy", LineDwy("梁", 100), "BeamPlan2.dwy", LineDwy("梁", 200));
            Document doc = Doc(cmdData);
            // Holds columns 1 to 4 of the grid: floor, top level, target view and drawing file.
            string[][] aastrCell = new string[4][];
            string[] astrView = null;
            PlugIn(new Hi_ExtDrawingBeam(), cmdData, frm =>
            {
                for (int c = 1; c < 5; c++)
                {
                    aastrCell[c - 1] = Column(frm, c);
                }
                // The view choices of floor 1 (top 2F) offer only 新建视图 and the plan at 2F. 结构平面1F
                // is not listed, so the choice follows the floor's top level.
                DataGridViewComboBoxCell cmbCell = (DataGridViewComboBoxCell)Grid(frm).Rows[0].Cells[3];
                astrView = cmbCell.Items.Cast<string>().ToArray();
                cmbCell.Value = "结构平面2F";
                // Row 1 is ticked directly and row 0 by DrawRow, so both floors are drawn in one
                // run.
                Grid(frm).Rows[1].Cells[0].Value = true;
                DrawRow(0)(frm);
            });

            Assert.Equal(new[] { "1", "2" }, aastrCell[0]);
            Assert.Equal(new[] { "2F", "3F" }, aastrCell[1]);
            Assert.Equal(new[] { "新建视图", "新建视图" }, aastrCell[2]);
            Assert.Equal(new[] { "BeamPlan1.dwy", "BeamPlan2.dwy" }, aastrCell[3]);
            // The item list is read before the value is set, so it shows what the dialog offered.
            Assert.Equal(new[] { "新建视图", "结构平面2F" }, astrView);
            // Floor 1 into the chosen view; AXIS is a base layer and is left out.
            View view2F = Hi_TView.FindViewByName(doc, "结构平面2F");
            Assert.Equal(new[] { 100.0 }, Tagged(doc, view2F, "梁施工图绘制").Select(LineY));
            // Floor 2 into a new structural plan on 3F, which becomes active.
            ViewPlan viewNew = doc.ActiveView as ViewPlan;
            // A new view takes the command's prefix plus the floor number, so floor 2 gives 梁施工图2.
            Assert.Equal("梁施工图2", viewNew.Name);
            Assert.Equal(ViewType.EngineeringPlan, viewNew.ViewType);
            Assert.Equal("3F", viewNew.GenLevel.Name);
            Assert.Equal(new[] { 200.0 }, Tagged(doc, viewNew, "梁施工图绘制").Select(LineY));

            // Only the active view's drawings go.
            Assert.Equal(new[] { "删除完毕!" }, DelDrawing(cmdData));
            Assert.Empty(new FilteredElementCollector(doc, viewNew.Id).ToElements());
            Assert.Single(Tagged(doc, view2F, "梁施工图绘制"));
            // Nothing left: no message (a message box would hold the command).
            PlugIn(new Hi_ExtDelDrawing(), cmdData);
        }

        [Fact]
        public void DrawingColumn_DrawsTheDrawingOfTheChosenStyleIntoANewView()
        {
            ExternalCommandData cmdData = OpenProject(2, "ColPlan1.dwy", LineDwy("柱", 100), "ColList1.dwy", LineDwy("柱表", 300));
            Document doc = Doc(cmdData);
            PlugIn(new Hi_ExtDrawingColumn(), cmdData,
                DrawRow(0, frm => Find<ComboBox>(frm, "cbx_Style").SelectedIndex = 1));

            // Style 1 picks ColList1, which holds the line at 300 rather than ColPlan1's line at
            // 100. The new view 柱施工图1 sits on 2F, the top of floor 1.
            Assert.Equal("柱施工图1", doc.ActiveView.Name);
            Assert.Equal("2F", doc.ActiveView.GenLevel.Name);
            Assert.Equal(new[] { 300.0 }, Tagged(doc, doc.ActiveView, "柱施工图绘制").Select(LineY));
            Assert.Equal(new[] { "删除完毕!" }, DelDrawing(cmdData));
            Assert.Empty(new FilteredElementCollector(doc, doc.ActiveView.Id).ToElements());
        }

        [Fact]
        public void DrawingWall_KeepsTheEdgeMemberHatchOfTheBaseListAndTakesTheFloorsLayerSettings()
        {
            // Floor 2's wall drawing has the 墙 line and the edge-member hatch, and there is no
            // drawing for floor 1.
            ExternalCommandData cmdData = OpenProject(2, "WallS2.dwy", LineDwy("墙", 100) + m_strHatch);
            Document doc = Doc(cmdData);
            // 图层设置 of floor 2 opens the underlay settings of that floor: insert at x = 1000.
            PlugIn(new Hi_ExtDrawingWall(), cmdData, DrawRow(1, frm =>
            {
                DataGridView dgv = Grid(frm);
                // OnCellContentClick is not public and is called by reflection. Cell (5, 1) is the
                // 图层设置 button of row 1, and the form it opens is passed to the second handler.
                dgv.GetType().GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(dgv, new object[] { new DataGridViewCellEventArgs(5, 1) });
            }), frm =>
            {
                Find<TextBox>(frm, "tbx_InsertX").Text = "1000";
                Find<Button>(frm, "btn_OK").PerformClick();
            });

            Assert.Equal("墙施工图2", doc.ActiveView.Name);
            List<Element> lstDrawn = Tagged(doc, doc.ActiveView, "墙施工图绘制");
            Assert.Equal(new[] { 100.0 }, lstDrawn.OfType<DetailCurve>().Select(LineY));
            // The drawing line starts at x 0, so with an insert x of 1000 its start lands at 1000
            // mm.
            Assert.Equal(1000, Mm(((DetailCurve)lstDrawn[0]).GeometryCurve.GetEndPoint(0).X));
            // The hatch on 边缘构件填充 comes through as one FilledRegion, even though that layer is in
            // the base list.
            Assert.Single(lstDrawn.OfType<FilledRegion>());
            Assert.Equal(new[] { "删除完毕!" }, DelDrawing(cmdData));
            Assert.Empty(new FilteredElementCollector(doc, doc.ActiveView.Id).ToElements());
        }

        [Fact]
        public void DrawingSlab_PresetsTheFloorsOwnViewOnTheNextRun()
        {
            ExternalCommandData cmdData = OpenProject(2, "SlabPm2.dwy", LineDwy("板", 100));
            Document doc = Doc(cmdData);
            PlugIn(new Hi_ExtDrawingSlab(), cmdData, DrawRow(1));
            string[] astrView = null;
            // On the second run, floor 2's view column already names the view the first run made.
            PlugIn(new Hi_ExtDrawingSlab(), cmdData, DrawRow(1, frm => astrView = Column(frm, 3)));

            Assert.Equal(new[] { "新建视图", "板施工图2" }, astrView);
            // Drawing again into 板施工图2 creates no second view, and the view then holds two lines
            // at y 100.
            Assert.Single(new FilteredElementCollector(doc).OfClass(typeof(ViewPlan)), v => v.Name == "板施工图2");
            Assert.Equal(new[] { 100.0, 100.0 }, Tagged(doc, doc.ActiveView, "板施工图绘制").Select(LineY));
            Assert.Equal(new[] { "删除完毕!" }, DelDrawing(cmdData));
        }

        [Theory]
        [InlineData(12, 3, "BeamPlan03.dwy")]
        [InlineData(120, 7, "BeamPlan007.dwy")]
        public void DrawingBeam_FileNamesPadTheFloorToTheDigitsOfTheFloorCount(int nFloors, int nFloor, string strFile)
        {
            // With 12 floors the floor number has two digits ("03"); with 120 floors it has three
            // ("007").
            ExternalCommandData cmdData = OpenProject(nFloors, strFile, LineDwy("梁", 100));
            string[] astrDrawing = null;
            PlugIn(new Hi_ExtDrawingBeam(), cmdData, frm =>
            {
                astrDrawing = Column(frm, 4);
                // Cancel closes the dialog, so only the file column is checked and nothing is
                // drawn.
                Find<Button>(frm, "btn_Cancel").PerformClick();
            });
            Assert.Equal(nFloors, astrDrawing.Length);
            Assert.Equal(strFile, astrDrawing[nFloor - 1]);
            // Only the floor with a file names it, and every other row shows 图纸不存在.
            Assert.Equal(nFloors - 1, astrDrawing.Count(s => s == "图纸不存在"));
        }

        [Theory]
        [InlineData(1, "ColPlan1.dwy", "ColList1.dwy", null)]
        [InlineData(2, "WallS1.dwy", "WallT1.dwy", "WallP1.dwy")]
        public void DrawingDialog_StylesChooseTheColumnAndWallDrawing(int nType, string strStyle0, string strStyle1, string strStyle2)
        {
            // Every style file exists for floor 1 only, so floor 2 always shows 图纸不存在.
            ExternalCommandData cmdData = OpenProject(2, "ColPlan1.dwy", LineDwy("柱", 100), "ColList1.dwy", LineDwy("柱", 100),
                "WallS1.dwy", LineDwy("墙", 100), "WallT1.dwy", LineDwy("墙", 100), "WallP1.dwy", LineDwy("墙", 100));
            List<string> lstShown = new List<string>();
            // The cast gives the conditional one type, so either command can be passed to PlugIn.
            Hi_ExtApplication cmd = nType == 1 ? (Hi_ExtApplication)new Hi_ExtDrawingColumn() : new Hi_ExtDrawingWall();
            PlugIn(cmd, cmdData, frm =>
            {
                ComboBox cbx = Find<ComboBox>(frm, "cbx_Style");
                for (int i = 0; i < cbx.Items.Count; i++)
                {
                    cbx.SelectedIndex = i;
                    // For each style index, the file names of both rows are recorded after the
                    // selection changes.
                    lstShown.Add(Column(frm, 4)[0]);
                    lstShown.Add(Column(frm, 4)[1]);
                }
                Find<Button>(frm, "btn_Cancel").PerformClick();
            });
            List<string> lstExpect = new List<string> { strStyle0, "图纸不存在", strStyle1, "图纸不存在" };
            if (strStyle2 != null)
            {
                lstExpect.AddRange(new[] { strStyle2, "图纸不存在" });
            }
            Assert.Equal(lstExpect, lstShown);
        }

        [Fact]
        public void DrawingBeam_LeavesOutBaseLayersAndTheEdgeMemberHatchButDrawsAllWithoutSettings()
        {
            // With the settings file present, the AXIS line (a base layer) and the edge-member
            // hatch are left out of a beam drawing, so only the 梁 line is drawn.
            ExternalCommandData cmdData = OpenProject(2, "BeamPlan1.dwy", LineDwy("梁", 100) + m_strHatch);
            Document doc = Doc(cmdData);
            PlugIn(new Hi_ExtDrawingBeam(), cmdData, DrawRow(0));
            Assert.Single(Tagged(doc, doc.ActiveView, "梁施工图绘制"));

            File.Delete(Path.Combine(Path.GetDirectoryName(doc.PathName), "施工图设置", "DSevData_Plan.xml"));
            // Clears the active view's drawing before the second run, so the count that follows
            // covers only that run.
            DelDrawing(cmdData);
            PlugIn(new Hi_ExtDrawingBeam(), cmdData, DrawRow(0));
            // The line, the AXIS line and the hatch.
            Assert.Equal(3, Tagged(doc, doc.ActiveView, "梁施工图绘制").Count);
        }

        [Fact]
        public void DrawingDialog_PresetsTheStructuralLevelWithin100mmOfTheFloorTopAndSkipsFloorsWithout()
        {
            // 2F is structural and lies 50 mm above floor 1's top of 3600, so it is preset. For
            // floor 2, 3F建筑 is at 7200 but is not structural, and 3F is 150 mm above 7200, so no
            // level is preset.
            ExternalCommandData cmdData = OpenModel("level 1F 0 structural\nlevel 2F 3650 structural\nlevel 3F建筑 7200\n" +
                "level 3F 7350 structural\nstructplan 结构平面1F 1F\nactive 结构平面1F\n");
            string strDir = Path.GetDirectoryName(Doc(cmdData).PathName);
            WriteFloors(cmdData, "(1,0,3600),(2,3600,7200)");
            WriteDwy(Path.Combine(strDir, "施工图", "BeamPlan2.dwy"), LineDwy("梁", 100));
            Document doc = Doc(cmdData);
            string[] astrLevel = null;
            string[] astrItem = null;
            // Row 1 is the floor without a level, so OK draws nothing for it.
            PlugIn(new Hi_ExtDrawingBeam(), cmdData, DrawRow(1, frm =>
            {
                astrLevel = Column(frm, 2);
                astrItem = ((DataGridViewComboBoxCell)Grid(frm).Rows[1].Cells[2]).Items.Cast<string>().ToArray();
            }));

            Assert.Equal(new[] { "2F", "未找到标高" }, astrLevel);
            // The level choices hold 未找到标高 and then every level, structural or not.
            Assert.Equal(new[] { "未找到标高", "1F", "2F", "3F建筑", "3F" }, astrItem);
            Assert.Equal("结构平面1F", doc.ActiveView.Name);
            // No new view was made, and the model's only view is still 结构平面1F.
            Assert.Single(new FilteredElementCollector(doc).OfClass(typeof(View)));
        }
    }
}
