/*
 * Tests, under xUnit, the reinforcement commands that copy drawing data from rc.db and slab.db,
 * kept in a 施工图 folder beside the project. The data goes onto Revit columns, beams, walls, direct
 * shapes and floors. Each test builds a model and writes the tower.yjk floors plus rc tables, or
 * model.db and slab.db for slabs. It then runs a command through its dialog with the parameters to
 * fill, and reads them back. An element is matched to a floor by its level and to a row by
 * position, and the row's texts are copied, joined or reformatted as the asserts show.
 */
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RevitTool;
using Xunit;
using static RevitTemplete.Tests.Hi_TestKit;

namespace RevitTemplete.Tests
{
    /// <summary>
    /// The seven reinforcement commands (Hi_ExtInsertRebarInfo*) through their dialog, and the
    /// rules they rest on: beam labels and span count, the wall-body join, slab pairing.
    /// </summary>
    public class Hi_InsertRebarInfoTests
    {
        /// <summary>
        /// 3F sits at 6600 here, so floor 2 spans 3600–6600 in WriteRc and has height 3000 in
        /// WriteSlab.
        /// </summary>
        private const string m_strLevels = "level 1F 0 structural\nlevel 2F 3600 structural\nlevel 3F 6600 structural\nstructplan P1 1F\n";

        /// <summary>
        /// Every rc table is created on each call, so a test fills only the tables its command
        /// reads. ColSpan, BeamSpan, WallBody, WallBeam and CntEdgeM carry positions. RcWallBody,
        /// RcWallBeam and RcEdgeM carry texts, reached where RcIdx equals Idx on the same FloorNo.
        /// </summary>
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
            WriteFloors(cmdData, "(1, 0, 3600), (2, 3600, 6600)");
            string strDir = Path.Combine(Path.GetDirectoryName(Doc(cmdData).PathName), "施工图");
            // The folder must exist before rc.db is created inside it; CreateDirectory does
            // nothing if the folder is already there.
            Directory.CreateDirectory(strDir);
            Exec(Path.Combine(strDir, "rc.db"), m_strRcTables + strRows);
        }

        [Fact]
        public void InsertRebarInfoColumn_UpperColumnTakesItsOwnFloorsSpan()
        {
            // The upper column stands at (0,30), 30 off the stored point (0,0).
            ExternalCommandData cmdData = OpenModel(m_strLevels + "column 柱 KZ 1F 0 2F 0 0 0\ncolumn 柱 KZ 2F 0 3F 0 30 0\n");
            WriteRc(cmdData, "INSERT INTO ColSpan VALUES(1, 0, 0, 0, 'KZ1', 600, 500, '4%%13225', '3%%13222', '2%%13220', 4, 3, '%%13210@100'),"
                + "(2, 0, 0, 0, 'KZ2', 500, 500, '4%%13222', '2%%13220', '2%%13220', 3, 3, '%%1308@100'), (2, 1, 0, 0, 'BKZ9', 1, 1, '', '', '', 1, 1, '');");
            RunDialog(new Hi_ExtInsertRebarInfoColumn(), cmdData, "柱名称", "柱截面", "角筋", "箍筋肢数", "节点核心区箍筋");

            FamilyInstance[] aCol = All<FamilyInstance>(cmdData, BuiltInCategory.OST_StructuralColumns);
            Assert.Equal(new[] { "KZ1", "KZ2" }, aCol.Select(c => Value(c, "柱名称")).ToArray());
            // 柱截面 is B x H from the row, so 600 and 500 give 600x500.
            Assert.Equal(new[] { "600x500", "500x500" }, aCol.Select(c => Value(c, "柱截面")).ToArray());
            Assert.Equal("4%%13225", Value(aCol[0], "角筋"));
            // 箍筋肢数 joins HoopNumB and HoopNumH the same way, giving 3x3; 节点核心区箍筋 takes HoopBar.
            Assert.Equal("3x3", Value(aCol[1], "箍筋肢数"));
            Assert.Equal("%%1308@100", Value(aCol[1], "节点核心区箍筋"));
        }

        [Fact]
        public void InsertRebarInfoBeam_WritesTheSpanLabelsAndTheNameWithItsSpanCount()
        {
            // The beam is the second of KL2's three spans, given reversed and 50 off; L7 only shares an end.
            ExternalCommandData cmdData = OpenModel(m_strLevels + "beam 梁 KL 2F 6000 0 3600 12000 0 3600\n");
            // The Revit beam (6000–12000) meets span 2, stored 12000→6000 at y=50, so ends match
            // in either order. Span 1 and L7 touch it only at (6000,0).
            WriteRc(cmdData, "INSERT INTO BeamSpan VALUES(1, 2, 1, 0, 0, 3600, 6000, 0, 3600, NULL, NULL, '', '', '', '', '', '', '', '', '', 'KL2'),"
                + "(1, 2, 3, 12000, 0, 3600, 18000, 0, 3600, NULL, NULL, '', '', '', '', '', '', '', '', '', 'KL2'),"
                + "(1, 2, 2, 12000, 50, 3600, 6000, 50, 3600, NULL, NULL, 'd', 'l', 'r', 't', 's', 'w', 'wt', '250x500', '-50', 'KL2'),"
                + "(1, 7, 1, 6000, 0, 3600, 9000, 0, 3600, NULL, NULL, '', '', '', '', '', '', '', '', '', 'L7');");
            // The parameter names come from the operation, so the dialog gets every beam label in
            // the order the assert uses.
            string[] astrName = Opera(cmdData).ReturnBeamParaName().ToArray();
            RunDialog(new Hi_ExtInsertRebarInfoBeam(), cmdData, astrName);

            FamilyInstance fiBeam = All<FamilyInstance>(cmdData, BuiltInCategory.OST_StructuralFraming).Single();
            // BottomBar through HeightDiff are copied as stored. Name gains KL2's span count:
            // three rows with BeamNo 2 give KL2(3).
            Assert.Equal(new[] { "d", "l", "r", "t", "s", "w", "wt", "250x500", "-50", "KL2(3)" }, astrName.Select(n => Value(fiBeam, n)).ToArray());
        }

        /// <summary>
        /// Floor 1 Idx 0 is Q1 with 2 rows, floor 1 Idx 1 is Q2 with 3 rows and a 矩形 tie type, and
        /// floor 2 Idx 0 is Q3.
        /// </summary>
        private const string m_strWallBodyRows = "INSERT INTO RcWallBody VALUES(1, 0, 'Q1', '%%13210@200', '', '', '', '%%13212@200', '', '', '', '%%1306@600', '梅花', 2),"
            + "(1, 1, 'Q2', '%%13212@150', '', '', '', '%%13214@150', '', '', '', '%%1308@450', '矩形', 3),"
            + "(2, 0, 'Q3', '%%1328@200', '', '', '', '%%1328@200', '', '', '', '', '', 2);";

        [Fact]
        public void InsertRebarInfoWallBody_EachStoreysWallTakesItsFloorsBody()
        {
            ExternalCommandData cmdData = OpenModel(m_strLevels + "wall W1 墙 200 1F 0 2F 0 0 0 6000 0\nwall W2 墙 200 2F 0 3F 0 0 0 6000 0\n");
            // Floor 1's body points at RcIdx 1 and gets Q2, not Q1; floor 2's RcIdx 0 gets Q3, so
            // Idx is looked up within the body's own floor.
            WriteRc(cmdData, m_strWallBodyRows + "INSERT INTO WallBody VALUES(1, 1, 0, 0, 6000, 0, NULL, NULL), (2, 0, 0, 0, 6000, 0, NULL, NULL);");
            RunDialog(new Hi_ExtInsertRebarInfoWallBody(), cmdData, "墙身名称", "水平分布筋", "拉筋类型", "分布筋排数");

            Wall[] aWall = All<Wall>(cmdData, BuiltInCategory.OST_Walls);
            Assert.Equal(new[] { "Q2", "Q3" }, aWall.Select(w => Value(w, "墙身名称")).ToArray());
            Assert.Equal("%%13212@150", Value(aWall[0], "水平分布筋"));
            Assert.Equal("矩形", Value(aWall[0], "拉筋类型"));
            Assert.Equal("3", Value(aWall[0], "分布筋排数"));
        }

        [Fact]
        public void InsertRebarInfoWallBeam_WritesTheBeamOverTheOpening()
        {
            ExternalCommandData cmdData = OpenModel(m_strLevels + "wall W1 墙 200 1F 0 2F 0 0 0 6000 0\nwall W2 墙 200 1F 0 2F 0 0 3000 6000 3000\n"
                + "wall W3 墙 200 1F 0 - 3600 0 9000 6000 9000\nopening W1 1000 0 0 2000 0 2100\n");
            // The first wall beam spans 1000–2000 on y=0, reversed, over W1's opening; the second
            // lies on W2 at y=3000, which has no opening.
            WriteRc(cmdData, "INSERT INTO WallBeam VALUES(1, 0, 2000, 0, 1000, 0, NULL, NULL), (1, 1, 1000, 3000, 2000, 3000, NULL, NULL);"
                + "INSERT INTO RcWallBeam VALUES(1, 0, '2%%13220', '2%%13218', '%%1328@100(2)', 'N4%%13212', '', '', '200x1500', '', 'LL1'),"
                + "(1, 1, '', '', '', '', '', '', '', '', 'LL2');");
            RunDialog(new Hi_ExtInsertRebarInfoWallBeam(), cmdData, "下筋", "上筋", "箍筋", "墙梁名称");

            Wall[] aWall = All<Wall>(cmdData, BuiltInCategory.OST_Walls);
            // The test expects only W1 to be named; W2 and W3 stay empty or null, which is why the
            // values are coalesced with "".
            Assert.Equal(new[] { "LL1", "", "" }, aWall.Select(w => Value(w, "墙梁名称") ?? "").ToArray());
            Assert.Equal("2%%13220", Value(aWall[0], "下筋"));
            Assert.Equal("2%%13218", Value(aWall[0], "上筋"));
            Assert.Equal("%%1328@100(2)", Value(aWall[0], "箍筋"));
        }

        [Fact]
        public void InsertRebarInfoEdgeM_WritesColumnsPerStoreyAndDirectShapesWithGradeLetters()
        {
            // The base point puts YJK (0, 0) at Revit (1000, 0).
            ExternalCommandData cmdData = OpenModel(m_strLevels + "column 柱 KZ 1F 0 2F 0 1000 0\ncolumn 柱 KZ 2F 0 3F 0 1000 0\n"
                + "directshape OST_GenericModel 0 3600 4000 -100 4300 -100 4300 300 4000 300\n");
            // The base point file must be in place beside the project before the command runs.
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(Doc(cmdData).PathName), "basepoint.txt"), "1000 0 0 0");
            // Floor 1 points (50,0) and (3150,100) shift to (1050,0) and (4150,100). The first
            // lies 50 from the lower column, and the second falls inside the direct shape's
            // square, x 4000–4300 by y -100–300. Floor 2's (50,0) goes to the upper column.
            WriteRc(cmdData, "INSERT INTO RcEdgeM VALUES(1, 0, 'GBZ1', '12%%13216', '%%1308@100'), (1, 1, 'GBZ2', '8%%13314', '%%1316@150'), (2, 0, 'GBZ3', '', '');"
                + "INSERT INTO CntEdgeM VALUES(1, 0, 50, 0), (1, 1, 3150, 100), (2, 0, 50, 0);");
            RunDialog(new Hi_ExtInsertRebarInfoEdgeM(), cmdData, "边缘构件名称", "纵筋", "箍筋");

            FamilyInstance[] aCol = All<FamilyInstance>(cmdData, BuiltInCategory.OST_StructuralColumns);
            Assert.Equal(new[] { "GBZ1", "GBZ3" }, aCol.Select(c => Value(c, "边缘构件名称")).ToArray());
            // Unlike the column command, this command rewrites the stored bar codes with letters
            // before writing, as the four expected texts show.
            Assert.Equal("12C16", Value(aCol[0], "纵筋"));
            Assert.Equal("A8@100", Value(aCol[0], "箍筋"));
            DirectShape ds = All<DirectShape>(cmdData, BuiltInCategory.OST_GenericModel).Single();
            Assert.Equal("GBZ2", Value(ds, "边缘构件名称"));
            Assert.Equal("8D14", Value(ds, "纵筋"));
            Assert.Equal("B6@150", Value(ds, "箍筋"));
        }

        [Fact]
        public void InsertRebarInfoEdgeColumn_WritesEachStoreysBoundaryColumnNotTheColumn()
        {
            ExternalCommandData cmdData = OpenModel(m_strLevels + "column 柱 KZ 1F 0 2F 0 0 0\ncolumn 柱 KZ 2F 0 3F 0 0 0\n");
            // Floor 1 holds KZ1 (BKZ 0) exactly at (0,0) and BKZ1 (BKZ 1) 100 away; the command
            // still takes the BKZ 1 row, and floor 2 offers only BKZ2.
            WriteRc(cmdData, "INSERT INTO ColSpan VALUES(1, 0, 0, 0, 'KZ1', 600, 600, '', '', '', 4, 4, ''),"
                + "(1, 1, 100, 0, 'BKZ1', 400, 400, '4%%13220', '1%%13218', '1%%13218', 3, 3, '%%13210@100'), (2, 1, 0, 0, 'BKZ2', 400, 300, '', '', '', 3, 3, '');");
            RunDialog(new Hi_ExtInsertRebarInfoEdgeColumn(), cmdData, "柱名称", "柱截面", "B边纵筋");

            FamilyInstance[] aCol = All<FamilyInstance>(cmdData, BuiltInCategory.OST_StructuralColumns);
            Assert.Equal(new[] { "BKZ1", "BKZ2" }, aCol.Select(c => Value(c, "柱名称")).ToArray());
            Assert.Equal("400x400", Value(aCol[0], "柱截面"));
            // B边纵筋 takes MainBarB.
            Assert.Equal("1%%13218", Value(aCol[0], "B边纵筋"));
        }

        // model.db with floors (No, StdFlrID, LevelB, Height) and slabs, and 施工图\slab.db when given.
        private static void WriteSlab(ExternalCommandData cmdData, string strSlabs, string strTexts)
        {
            // Floor 1 runs from 0 with height 3600 and floor 2 from 3600 with height 3000, so
            // their tops are 3600 and 6600, the 2F and 3F levels. A slab row holds an id, its
            // floor, and comma-ended x and y corner lists.
            string strDir = Path.GetDirectoryName(ModelDb(cmdData, "INSERT INTO Floor VALUES(1, 1, 0, 3600), (2, 2, 3600, 3000);"
                + "INSERT INTO Slab VALUES" + strSlabs + ";"));
            // A null strTexts leaves no slab.db at all, which is the case the last test checks.
            if (strTexts != null)
            {
                Directory.CreateDirectory(Path.Combine(strDir, "施工图"));
                // BOTTOMCALTYPE rows are keyed by the slab id of model.db.
                Exec(Path.Combine(strDir, "施工图", "slab.db"), "CREATE TABLE BOTTOMCALTYPE(id INTEGER, strInfoX TEXT, strInfoY TEXT, strInfo_TopX TEXT, strInfo_TopY TEXT);"
                    + "INSERT INTO BOTTOMCALTYPE VALUES" + strTexts + ";");
            }
        }

        [Fact]
        public void InsertRebarInfoSlab_WritesTheBottomAndTopTexts()
        {
            ExternalCommandData cmdData = OpenModel(m_strLevels + "floor 板 2F 120 0 0 6000 0 6000 6000 0 6000\n");
            // Slab 5 on floor 1 is the square 0–6000, the same outline as the Revit floor on 2F.
            WriteSlab(cmdData, "(5, 1, '0,6000,6000,0,', '0,0,6000,6000,')", "(5, 'X%%13210@200', 'Y%%13210@150', 'X%%1308@200', 'Y%%1308@180')");
            RunDialog(new Hi_ExtInsertRebarInfoSlab(), cmdData, "板底X向", "板底Y向", "板顶X向", "板顶Y向");

            Floor floor = All<Floor>(cmdData, BuiltInCategory.OST_Floors).Single();
            // strInfoX, strInfoY, strInfo_TopX and strInfo_TopY go to the four parameters in that
            // order.
            Assert.Equal(new[] { "X%%13210@200", "Y%%13210@150", "X%%1308@200", "Y%%1308@180" },
                new[] { "板底X向", "板底Y向", "板顶X向", "板顶Y向" }.Select(n => Value(floor, n)).ToArray());
        }

        private static Hi_OperaInsertRebarInfo Opera(ExternalCommandData cmdData)
        {
            Hi_TCommandData cmd = new Hi_TCommandData(cmdData);
            return new Hi_OperaInsertRebarInfo(cmd, new Hi_TBasePoint(cmd));
        }

        [Fact]
        public void WallBody_TheBodiesBesideAnOpeningAreJoinedLeftThenRight()
        {
            // The wall runs right to left and the opening is given from its end; the left body still comes first.
            ExternalCommandData cmdData = OpenModel(m_strLevels + "wall W1 墙 200 1F 0 2F 0 6000 0 0 0\nopening W1 1000 0 0 2000 0 2100\n");
            // The rows list the right body first (2000–6000, Q2), then the left body (0–1000, Q1).
            WriteRc(cmdData, m_strWallBodyRows + "INSERT INTO WallBody VALUES(1, 1, 2000, 0, 6000, 0, NULL, NULL), (1, 0, 0, 0, 1000, 0, NULL, NULL);");
            RunDialog(new Hi_ExtInsertRebarInfoWallBody(), cmdData, "墙身名称", "分布筋排数");

            Wall wall = All<Wall>(cmdData, BuiltInCategory.OST_Walls).Single();
            // Bodies are joined with '|': Q1 with NumRow 2, then Q2 with NumRow 3.
            Assert.Equal("Q1|Q2", Value(wall, "墙身名称"));
            Assert.Equal("2|3", Value(wall, "分布筋排数"));
        }

        [Fact]
        public void SlabPairing_EachFloorTakesTheSlabOfItsStoreyWhoseCentroidItHolds()
        {
            // The floors are 2F at x 6000–12000, 2F at 0–6000, 3F at 0–6000, and 2F at y
            // 10000–16000.
            ExternalCommandData cmdData = OpenModel(m_strLevels + "floor 板 2F 120 6000 0 12000 0 12000 6000 6000 6000\nfloor 板 2F 120 0 0 6000 0 6000 6000 0 6000\n"
                + "floor 板 3F 120 0 0 6000 0 6000 6000 0 6000\nfloor 板 2F 120 0 10000 6000 10000 6000 16000 0 16000\n");
            // The centroids are slab 1 at (3000,3000) on floor 1, slab 2 at (9000,3000) on floor
            // 1, and slab 3 at (3000,3000) on floor 2.
            WriteSlab(cmdData, "(1, 1, '0,6000,6000,0,', '0,0,6000,6000,'), (2, 1, '6000,12000,12000,6000,', '0,0,6000,6000,'), (3, 2, '0,6000,6000,0,', '0,0,6000,6000,')",
                "(1, 'B1', '', '', ''), (2, 'B2', '', '', ''), (3, 'B3', '', '', '')");
            RunDialog(new Hi_ExtInsertRebarInfoSlab(), cmdData, "板底X向");

            Floor[] aFloor = All<Floor>(cmdData, BuiltInCategory.OST_Floors);
            // Slabs 1 and 3 share an outline, so the floor decides and the 3F floor takes B3; the
            // last floor holds no centroid and stays empty.
            Assert.Equal(new[] { "B2", "B1", "B3", "" }, aFloor.Select(f => Value(f, "板底X向") ?? "").ToArray());
        }

        [Fact]
        public void SlabCommand_WithoutSlabDrawingDataSaysSoAndWritesNothing()
        {
            ExternalCommandData cmdData = OpenModel(m_strLevels + "floor 板 2F 120 0 0 6000 0 6000 6000 0 6000\n");
            WriteSlab(cmdData, "(5, 1, '0,6000,6000,0,', '0,0,6000,6000,')", null);
            // ConsoleOut captures the TaskDialog that the missing slab.db produces.
            string strOut = ConsoleOut(() => RunDialog(new Hi_ExtInsertRebarInfoSlab(), cmdData, "板底X向"));
            Assert.Contains("TaskDialog [提示] 未生成楼板施工图，请查看", strOut);
            // The floor's parameter stays empty or null after the message.
            Assert.Equal("", Value(All<Floor>(cmdData, BuiltInCategory.OST_Floors).Single(), "板底X向") ?? "");
        }
    }
}
