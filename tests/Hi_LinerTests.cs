/*
 * Runs the underlay commands end to end and checks what they draw in the active view. Each test
 * opens a small model with three levels, a YJK floor table and an active structural plan. It
 * writes SQLite .dwy drawings into 设计结果 or 施工图 beside the model, runs a command through PlugIn
 * with a queue of window handlers, then counts and inspects the elements in the active view.
 * Handlers are handed out in the order windows appear, so each handler list follows the order of
 * dialog, file dialog and message boxes. Drawn elements carry a YJKCT or NORRATROLineMap entity
 * that the delete commands use, so a curve the test draws itself has to survive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RevitTool;
using Xunit;
using static RevitTemplete.Tests.Hi_TestKit;

namespace RevitTemplete.Tests
{
    /// <summary>
    /// The underlay commands: 衬图 from a .dwy file, the calculation-result underlays and their
    /// delete commands, on .dwy files the tests write.
    /// </summary>
    public class Hi_LinerTests
    {
        // A calculation drawing: a line, a circle and a polyline on dsp layers, a text on a SPRE
        // layer, a two-line text, and an axis line and a text on the base-plan layer AXIS.
        private const string m_strCalcDwy =
            "INSERT INTO Layer VALUES(1,'dsp_配筋'),(2,'AXIS'),(3,'SPRE_文字');" +
            "INSERT INTO Entity VALUES(1,1,255,0,0),(2,2,255,255,255),(3,1,255,0,0),(4,3,0,255,0),(5,1,255,0,0),(6,1,0,0,255),(7,2,255,255,255);" +
            "INSERT INTO Line VALUES(1,0,0,6000,0,NULL,NULL,35),(2,0,-1000,0,7000,NULL,NULL,0),(3,3500,3000,3500,3000,3000,3000,35);" +
            "INSERT INTO PolySeg VALUES(6,1,0,6000,6000,6000,NULL,NULL,50),(6,2,6000,6000,6000,0,NULL,NULL,50);" +
            "INSERT INTO Text VALUES(4,1000,1000,'2.5',0,210,50,630),(7,0,7200,'1',0,350,17,350);" +
            "INSERT INTO MText VALUES(5,3000,500,'G1.0-0.5\n0.3',0,300,33,2400);";

        // A calculation drawing of one line on a dsp layer.
        private const string m_strLineDwy = "INSERT INTO Layer VALUES(1,'dsp');INSERT INTO Entity VALUES(1,1,0,0,0);" +
            "INSERT INTO Line VALUES(1,0,0,0,3000,NULL,NULL,35);";

        // A beam drawing: on 梁 a line, a circle, a polyline, a hatch and a dimension; on 文字 a
        // horizontal text with a rebar grade, a vertical text and a three-line text; on 轴线 an axis
        // line and a text.
        private const string m_strBeamDwy =
            "INSERT INTO Layer VALUES(1,'梁'),(2,'轴线'),(3,'文字');" +
            "INSERT INTO Entity VALUES(1,1,255,0,0),(2,2,255,255,255),(3,1,255,0,0),(4,3,0,255,0),(5,3,0,255,0),(6,3,0,255,0)," +
            "(7,1,0,0,255),(8,1,0,0,255),(9,1,0,0,255),(10,2,255,255,255);" +
            "INSERT INTO Line VALUES(1,0,0,6000,0,NULL,NULL,35),(2,0,-1000,0,7000,NULL,NULL,0),(3,3500,3000,3500,3000,3000,3000,50);" +
            "INSERT INTO PolySeg VALUES(7,1,0,6000,6000,6000,NULL,NULL,50),(7,2,6000,6000,6000,0,NULL,NULL,50);" +
            "INSERT INTO Text VALUES(4,1000,1000,'2%%13220',0,200,50,1400),(5,2000,2000,'KL1',1.5707963267949,300,50,900),(10,0,7200,'1',0,350,17,350);" +
            "INSERT INTO MText VALUES(6,3000,500,'a\nb\nc',0,300,33,900);" +
            "INSERT INTO HatchSeg VALUES(8,1,0,0,500,0,NULL,NULL),(8,2,500,0,500,500,NULL,NULL),(8,3,0,500,500,500,NULL,NULL),(8,4,0,500,0,0,NULL,NULL);" +
            "INSERT INTO Dim VALUES(9,0,0,6000,0,3000,-800,'6000');";

        /// <summary>
        /// Three structural levels 3600 apart, a structural plan on 1F that is the active view, and
        /// a 3D view; a test can swap the active line to run outside a plan view.
        /// </summary>
        private const string m_strModel = "level 1F 0 structural\nlevel 2F 3600 structural\nlevel 3F 7200 structural\n" +
            "structplan 结构平面1F 1F\nview3d {3D}\nactive 结构平面1F\n";

        /// <summary>
        /// Opens the model, with M_多行文字_Red loaded unless bRed is false, and a YJK project of
        /// three floors beside it.
        /// </summary>
        private static ExternalCommandData OpenProject(out string strDir, bool bRed = true)
        {
            // The family file is only referenced when bRed is true; the path comes from the
            // program folder, so the family must exist there.
            string strRed = Hi_TFilePath.ReturnProgramPath() + "Family/文字族/M_多行文字_Red.rfa";
            ExternalCommandData cmdData = OpenModel(m_strModel + (bRed ? "family \"" + strRed + "\"\n" : ""));
            strDir = Path.GetDirectoryName(Doc(cmdData).PathName);
            // Floor bounds in millimetres match the levels 1F, 2F and 3F, so YJK floor n lines up
            // with level nF.
            WriteFloors(cmdData, "(1,0,3600),(2,3600,7200),(3,7200,10800)");
            return cmdData;
        }

        [Fact]
        public void CalcUnderlay_DrawsEveryCheckedFloorTaggedAndDelPJRemovesOnlyThose()
        {
            // Without M_多行文字_Red in the model: the command loads it for the two-line text.
            string strDir;
            ExternalCommandData cmdData = OpenProject(out strDir, false);
            Document doc = Doc(cmdData);
            WriteDwy(Path.Combine(strDir, "设计结果", "wpj1.dwy"), m_strCalcDwy);
            WriteDwy(Path.Combine(strDir, "设计结果", "wpj3.dwy"), m_strLineDwy);
            // This curve is drawn before the command runs and is never tagged, so it shows that
            // the draw command and DelPJ leave user elements alone.
            Transaction trans = new Transaction(doc, "own line");
            trans.Start();
            DetailCurve dcOwn = doc.Create.NewDetailCurve(doc.ActiveView, Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0, 0)));
            trans.Commit();

            List<string> lstFloor = new List<string>();
            List<string> lstMsg = new List<string>();
            PlugIn(new Hi_ExtLinerPJ(), cmdData, frm =>
            {
                // The help button opens a modal message box whose loop keeps the timer ticking, so
                // the next queued CloseBox takes that box and this handler resumes after it
                // closes.
                Find<Button>(frm, "btn_ExportHelp").PerformClick();
                CheckedListBox ckl = Find<CheckedListBox>(frm, "ckList_FlrList");
                lstFloor.AddRange(ckl.Items.Cast<string>());
                Find<Button>(frm, "btn_SelAll").PerformClick();
                // With the base plan off, entities on the AXIS layer are skipped; the theory below
                // turns it on and gets the AXIS line and text as well.
                Find<CheckBox>(frm, "chk_DrawBasePlan").Checked = false;
                Find<Button>(frm, "btn_OK").PerformClick();
            }, CloseBox(lstMsg), CloseBox(lstMsg), CloseBox(lstMsg));

            // Only floors that have a wpj file are listed, so the floor with no file does not
            // appear.
            Assert.Equal(new[] { "第1自然层", "第3自然层" }, lstFloor);
            // The three CloseBox handlers are used in order: the help box first, then the two
            // completion boxes the run shows.
            Assert.Equal(new[] { "如何导出数据", "生成完毕!", "生成完毕!" }, lstMsg);
            // Floor 1: the line, the circle as two halves, two polyline segments; floor 3: one line.
            Assert.Equal(7, InView<DetailCurve>(doc).Count);
            List<FamilyInstance> lstText = InView<FamilyInstance>(doc);
            // Row 1 of the theory below gives the same sizes, so the default ratio matches index
            // 1: the 210-high text gets 2.1mm and the 300-high MText gets 4.2mm.
            Assert.Equal(new[] { "YJK_多行文字_浅灰:YJK_文字2.1mm", "M_多行文字_Red:YJK_文字4.2mm" },
                lstText.Select(fi => fi.Symbol.FamilyName + ":" + fi.Symbol.Name));
            Assert.Equal("2.5", lstText[0].LookupParameter("第一行").AsString());
            Assert.Equal("0.3", lstText[1].LookupParameter("第二行").AsString());
            // An element without the entity reads back as the string "NULL", not as null.
            Assert.Equal("NULL", Hi_TPara.GetElementEntity(dcOwn, "YJKCT", "YJKCT"));
            Assert.Equal(8, InView<Element>(doc).Count(e => Hi_TPara.GetElementEntity(e, "YJKCT", "YJKCT") == "YJKCT"));

            string strMsg;
            Assert.Equal(Result.Succeeded, Execute(new Hi_ExtLinerDelPJ(), cmdData, out strMsg));
            // DelPJ removes every tagged curve and text, and the user's curve is the only element
            // left in the view.
            Assert.Equal(new[] { dcOwn.Id }, InView<Element>(doc).Select(e => e.Id));
        }

        [Fact]
        public void LinerMap_DrawsTheChosenLayersOfADwyAndDeleteLinerMapRemovesThem()
        {
            string strDir;
            ExternalCommandData cmdData = OpenProject(out strDir);
            Document doc = Doc(cmdData);
            string strDwy = Path.Combine(strDir, "施工图", "BeamPlan3.dwy");
            WriteDwy(strDwy, m_strBeamDwy);

            string strIdentify = null;
            List<string> lstMsg = new List<string>();
            // Handlers run in this order: the LinerMap dialog, the file dialog opened by
            // btn_LoadDwy (OpenFile), then the message box from the first OK (CloseBox).
            PlugIn(new Hi_LinerMap(), cmdData, frm =>
            {
                Find<Button>(frm, "btn_LoadDwy").PerformClick();
                strIdentify = Find<TextBox>(frm, "tbx_IndentifyDraw").Text;
                // Rows follow the Layer table, so row 1 is 轴线; unchecking it leaves the axis line
                // and its text out.
                Find<DataGridView>(frm, "dgv_SelectLay").Rows[1].Cells[0].Value = false;
                // An empty insert point keeps the dialog open.
                Find<TextBox>(frm, "tbx_InsertX").Text = "";
                // This first OK is rejected with the message box that CloseBox collects, and the
                // dialog stays open for the second attempt.
                Find<Button>(frm, "btn_OK").PerformClick();
                Find<TextBox>(frm, "tbx_InsertX").Text = "1000";
                Find<Button>(frm, "btn_OK").PerformClick();
            }, OpenFile(strDwy), CloseBox(lstMsg));

            Assert.Equal(new[] { "请输入正确的插入点和比例!" }, lstMsg);
            Assert.Equal("施工图：\r\n    类型：梁施工图\r\n    楼层：第3层", strIdentify);
            // 轴线 is left out: the line, the circle's two halves, two polyline segments and the
            // dimension's two extension lines.
            List<DetailCurve> lstCurve = InView<DetailCurve>(doc);
            Assert.Equal(7, lstCurve.Count);
            // The style name is built from the entity's width and its colour; entity 1 is 255,0,0,
            // which gives R255G0B0.
            Assert.Equal("线宽：1颜色：R255G0B0", lstCurve[0].LineStyle.Name);
            // An insert X of 1000 mm moves the line start from 0 to 1000 mm, which is 1000 / 304.8
            // feet; the check uses 9 decimal places.
            Assert.Equal(1000 / 304.8, lstCurve[0].GeometryCurve.GetEndPoint(0).X, 9);
            List<FamilyInstance> lstText = InView<FamilyInstance>(doc);
            // The 200-high horizontal text gets 2.0mm, the text at π/2 goes to the vertical family
            // at 2.5mm, and the 300-high three-line MText gets 2.5mm.
            Assert.Equal(new[] { "水平黑色文字:文字2.0mm", "垂直黑色文字:文字2.5mm", "水平黑色文字:文字2.5mm" },
                lstText.Select(fi => fi.Symbol.FamilyName + ":" + fi.Symbol.Name));
            // The %%132 sequence in the stored value '2%%13220' comes out as the single character
            // U+E002.
            Assert.Equal("2\uE00220", lstText[0].LookupParameter("第一行").AsString());
            // Lines are written last first, so 'c' of 'a\nb\nc' lands in 第一行.
            Assert.Equal("c", lstText[2].LookupParameter("第一行").AsString());
            Assert.Single(InView<FilledRegion>(doc));
            Assert.Equal("6000", InView<Dimension>(doc).Single().ValueOverride);
            // Tagged count: 7 curves, 3 texts, 1 filled region and 1 dimension, which makes 12.
            Assert.Equal(12, InView<Element>(doc).Count(e => Hi_TPara.GetElementEntity(e, "NORRATROLineMap", "NORRATROLineMap") != "NULL"));

            Transaction trans = new Transaction(doc, "own line");
            trans.Start();
            // This curve is drawn after the underlay and has no NORRATROLineMap entity, so
            // DeleteLinerMap must leave it.
            DetailCurve dcOwn = doc.Create.NewDetailCurve(doc.ActiveView, Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0, 0)));
            trans.Commit();
            PlugIn(new Hi_DeleteLinerMap(), cmdData);
            Assert.Equal(new[] { dcOwn.Id }, InView<Element>(doc).Select(e => e.Id));
        }

        [Fact]
        public void LinerMap_ADwyWithoutLayersListsNone()
        {
            string strDir;
            ExternalCommandData cmdData = OpenProject(out strDir);
            string strDwy = Path.Combine(strDir, "设计结果", "wpj2.dwy");
            // The file has every table but no rows, so the layer grid gets no rows.
            WriteDwy(strDwy, "");
            int nRow = -1;
            PlugIn(new Hi_LinerMap(), cmdData, frm =>
            {
                Find<Button>(frm, "btn_LoadDwy").PerformClick();
                nRow = Find<DataGridView>(frm, "dgv_SelectLay").RowCount;
                frm.Close();
            }, OpenFile(strDwy));
            Assert.Equal(0, nRow);
        }

        // Mono's file dialog: the folder, then the file, each typed into the file name box with Open.
        private static Action<Form> OpenFile(string strPath)
        {
            return frm =>
            {
                // The exact-type check skips ComboBox subclasses in the dialog, and the empty text
                // picks the file name box.
                ComboBox cmbName = frm.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text == "");
                Button btnOpen = frm.Controls.OfType<Button>().First(b => b.Text == "Open");
                // Opening the folder first navigates the dialog there, and the second Open then
                // selects the file itself.
                cmbName.Text = Path.GetDirectoryName(strPath);
                btnOpen.PerformClick();
                cmbName.Text = strPath;
                btnOpen.PerformClick();
            };
        }

        [Theory]
        [InlineData(0, "YJK_文字4.2mm", "YJK_文字8.4mm")]
        [InlineData(1, "YJK_文字2.1mm", "YJK_文字4.2mm")]
        [InlineData(2, "YJK_文字1.4mm", "YJK_文字2.8mm")]
        public void CalcUnderlay_TextSizeFollowsHeightAndRatioAndBasePlanDrawsEveryLayer(int nRatio, string strSmall, string strLarge)
        {
            string strDir;
            ExternalCommandData cmdData = OpenProject(out strDir);
            Document doc = Doc(cmdData);
            WriteDwy(Path.Combine(strDir, "设计结果", "梁弯矩包络2.dwy"), m_strCalcDwy);

            List<string> lstMsg = new List<string>();
            PlugIn(new Hi_ExtLinerLWJBL(), cmdData, frm =>
            {
                // Only floors with a result file are listed, so item 0 is floor 2, the floor of
                // 梁弯矩包络2.dwy.
                Find<CheckedListBox>(frm, "ckList_FlrList").SetItemChecked(0, true);
                // Sizes in the data fall as the index grows: index 0 is 4.2/8.4, 1 is 4.2/2 and 2
                // is 4.2/3.
                Find<ComboBox>(frm, "cbx_DrawRatio").SelectedIndex = nRatio;
                Find<Button>(frm, "btn_OK").PerformClick();
            }, CloseBox(lstMsg));

            // With 绘制底图 on, the AXIS line and text are drawn too.
            Assert.Equal(6, InView<DetailCurve>(doc).Count);
            List<FamilyInstance> lstText = InView<FamilyInstance>(doc);
            Assert.Equal(new[] { "YJK_多行文字_浅灰:" + strSmall, "YJK_多行文字_浅灰:" + strLarge, "M_多行文字_Red:" + strLarge },
                lstText.Select(fi => fi.Symbol.FamilyName + ":" + fi.Symbol.Name));
            // The text 630 wide and 210 high, aligned at its lower left corner (50), sits at its centre.
            XYZ pt = ((LocationPoint)lstText[0].Location).Point;
            // Text at (1000,1000), 630 wide and 210 high: 1000 + 630/2 = 1315 and 1000 + 210/2 =
            // 1105.
            Assert.Equal(1315, Mm(pt.X));
            Assert.Equal(1105, Mm(pt.Y));
        }

        [Theory]
        [InlineData(typeof(Hi_ExtLinerPJL), "配筋率")]
        [InlineData(typeof(Hi_ExtLinerLZJBL), "梁主筋包络")]
        [InlineData(typeof(Hi_ExtLinerLGJBL), "梁箍筋包络")]
        [InlineData(typeof(Hi_ExtLinerQMWHZ), "墙面外荷载")]
        [InlineData(typeof(Hi_ExtLinerBYGJ), "边缘构件")]
        [InlineData(typeof(Hi_ExtLinerPLYS), "偏拉验算")]
        [InlineData(typeof(Hi_ExtLinerLJLBL), "梁剪力包络")]
        [InlineData(typeof(Hi_ExtLinerGJBH), "构件编号")]
        [InlineData(typeof(Hi_ExtLinerZLBH), "主梁编号")]
        [InlineData(typeof(Hi_ExtLinerJDBH), "节点编号")]
        [InlineData(typeof(Hi_ExtLinerGJSX), "构件属性")]
        [InlineData(typeof(Hi_ExtLinerZYB), "轴压比")]
        [InlineData(typeof(Hi_ExtLinerQZHZYB), "墙组合轴压比")]
        [InlineData(typeof(Hi_ExtLinerJKB), "剪跨比")]
        [InlineData(typeof(Hi_ExtLinerJYB), "剪压比")]
        [InlineData(typeof(Hi_ExtLinerLTXND), "梁弹性挠度")]
        [InlineData(typeof(Hi_ExtLinerZCQ), "柱冲切")]
        [InlineData(typeof(Hi_ExtLinerZCXB), "柱长细比")]
        [InlineData(typeof(Hi_ExtLinerQWDYS), "墙稳定验算")]
        [InlineData(typeof(Hi_ExtLinerSXGJWY), "竖向构件位移角")]
        [InlineData(typeof(Hi_ExtLinerLWJ), "梁弯矩")]
        [InlineData(typeof(Hi_ExtLinerLJL), "梁剪力")]
        [InlineData(typeof(Hi_ExtLinerZTNL), "柱顶内力")]
        [InlineData(typeof(Hi_ExtLinerZBNL), "柱底内力")]
        [InlineData(typeof(Hi_ExtLinerDCZD), "底层柱底")]
        public void CalcUnderlay_EachCommandDrawsItsOwnResultFile(Type typeCmd, string strName)
        {
            string strDir;
            ExternalCommandData cmdData = OpenProject(out strDir);
            // Each command reads the file named after its result plus the floor number, so floor 1
            // is the only listed floor.
            WriteDwy(Path.Combine(strDir, "设计结果", strName + "1.dwy"), m_strLineDwy);

            string strTitle = null;
            List<string> lstMsg = new List<string>();
            // Every type in the data has to derive from Hi_ExtApplication, or this cast throws.
            PlugIn((Hi_ExtApplication)Activator.CreateInstance(typeCmd), cmdData, frm =>
            {
                strTitle = frm.Text;
                Find<CheckedListBox>(frm, "ckList_FlrList").SetItemChecked(0, true);
                Find<Button>(frm, "btn_OK").PerformClick();
            }, CloseBox(lstMsg));

            Assert.Equal(strName, strTitle);
            Assert.Equal(new[] { "生成完毕!" }, lstMsg);
            // m_strLineDwy holds one line, so exactly one tagged curve proves the command found
            // its own file.
            Assert.Single(InView<DetailCurve>(Doc(cmdData)), e => Hi_TPara.GetElementEntity(e, "YJKCT", "YJKCT") == "YJKCT");
        }

        [Fact]
        public void LinerMapDraw_TextFamilyFollowsAngleAndHeightOnTheChosenLayers()
        {
            string strDir;
            ExternalCommandData cmdData = OpenProject(out strDir);
            Document doc = Doc(cmdData);
            Hi_LinerMapPara para = new Hi_LinerMapPara();
            para.strDwyPath = Path.Combine(strDir, "施工图", "Detail1.dwy");
            para.strLays.Add("文字");
            WriteDwy(para.strDwyPath, "INSERT INTO Layer VALUES(1,'文字'),(2,'其他');INSERT INTO Entity VALUES(1,1,0,0,0),(2,2,0,0,0);" +
                "INSERT INTO Text VALUES(1,0,0,'a',0,150,17,100),(1,0,0,'b',0,225,17,100),(1,0,0,'c',0.5235987755983,300,17,100)," +
                "(1,0,0,'d',0,301,17,100),(1,0,0,'e',1.5707963267949,150,17,100),(2,0,0,'f',0,150,17,100);" +
                "INSERT INTO MText VALUES(1,0,0,'1\n2\n3\n4\n5\n6\n7\n8\n9\n10\n11',0,150,17,100);");

            // The drawing class is called directly on an STA thread with no dialog, so para alone
            // chooses the file and layers.
            RunSta(() => new Hi_LinerMapDraw(new Hi_TCommandData(cmdData), para).DrawLinerPic(doc.ActiveView));

            List<FamilyInstance> lstText = InView<FamilyInstance>(doc);
            // Heights map as 150 to 1.0mm, 225 to 2.0mm, 300 to 2.5mm and 301 to 4.0mm; 'f' on 其他
            // is not a chosen layer and is not drawn.
            Assert.Equal(new[] { "水平黑色文字:文字1.0mm", "水平黑色文字:文字2.0mm", "水平黑色文字:文字2.5mm", "水平黑色文字:文字4.0mm", "垂直黑色文字:文字1.0mm", "水平黑色文字:文字1.0mm" },
                lstText.Select(fi => fi.Symbol.FamilyName + ":" + fi.Symbol.Name));
            // Only the 30° text 'c' is rotated; the text at π/2 uses the vertical family instead
            // and has rotation 0.
            Assert.Equal(new[] { 0.0, 0, 30, 0, 0, 0 }, lstText.Select(fi => Math.Round(((LocationPoint)fi.Location).Rotation * 180 / Math.PI, 3)));
            // Of eleven lines the first ten are written, the tenth into 第一行.
            Assert.Equal("10", lstText[5].LookupParameter("第一行").AsString());
            Assert.Equal("1", lstText[5].LookupParameter("第十行").AsString());
            // The rows give alignment 17, which turns on 中上可见 and turns off 左下可见.
            Assert.Equal(1, lstText[0].LookupParameter("中上可见").AsInteger());
            Assert.Equal(0, lstText[0].LookupParameter("左下可见").AsInteger());
        }

        [Fact]
        public void LinerMapDraw_MovesYjkCoordinatesByTheBasePointBeforeScaleAndOffset()
        {
            string strDir;
            ExternalCommandData cmdData = OpenProject(out strDir);
            Document doc = Doc(cmdData);
            // The base point file sits beside the model; per the expected result, its first two
            // values move the drawing and the last one turns it by 90°.
            File.WriteAllText(Path.Combine(strDir, "basepoint.txt"), "1000 2000 0 90");
            Hi_LinerMapPara para = new Hi_LinerMapPara();
            para.strDwyPath = Path.Combine(strDir, "施工图", "WallP1.dwy");
            para.strLays.Add("墙");
            para.Ratio = 0.5;
            para.dX = 100;
            WriteDwy(para.strDwyPath, "INSERT INTO Layer VALUES(1,'墙');INSERT INTO Entity VALUES(1,1,0,0,0);" +
                "INSERT INTO Line VALUES(1,0,0,6000,0,NULL,NULL,35);");

            RunSta(() => new Hi_LinerMapDraw(new Hi_TCommandData(cmdData), para).DrawLinerPic(doc.ActiveView));

            // (0,0)-(6000,0) turns 90° and moves to (1000,2000)-(1000,8000), then halves and moves 100 in x.
            Curve cv = InView<DetailCurve>(doc).Single().GeometryCurve;
            // Start (0,0) turns to (0,0), moves to (1000,2000), halves to (500,1000) and shifts to
            // (600,1000); end (6000,0) becomes (1000,8000), then (500,4000), then (600,4000).
            Assert.Equal(new[] { 600.0, 1000, 600, 4000 }, new[] { cv.GetEndPoint(0).X, cv.GetEndPoint(0).Y, cv.GetEndPoint(1).X, cv.GetEndPoint(1).Y }
                .Select(Mm));
        }

        [Fact]
        public void LinerMap_OutsideAPlanViewTellsTheUserAndOpensNoDialog()
        {
            // The 3D view becomes active, so the command sees a non-plan view.
            ExternalCommandData cmdData = OpenModel(m_strModel.Replace("active 结构平面1F", "active {3D}"));
            List<string> lstMsg = new List<string>();
            // The only handler takes the message box; if a dialog opened instead, the message list
            // would not match.
            PlugIn(new Hi_LinerMap(), cmdData, CloseBox(lstMsg));
            Assert.Equal(new[] { "请切换到平面视图!" }, lstMsg);
        }
    }
}
