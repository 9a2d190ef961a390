/*
 * Tests, under xUnit, the pre-processing commands that copy YJK design attributes onto Revit
 * elements. Each test builds a model from a text script and writes tower.yjk, which holds floor
 * ranges and member geometry. It also writes spre.db, whose attribute values are keyed by FloorNo,
 * Kind, MdlNo and Slot. The test then runs a command through its dialog with the checked keys, or
 * calls Hi_OperaInsertPreInfo directly, and reads the parameters back. Data flows from a Revit
 * element to the nearest YJK member of its floor, then to that member's spre.db rows, through text
 * conversion, and into a parameter. The data files must be written after OpenModel, because their
 * paths come from the opened document.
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
    /// The six pre-processing commands (Hi_ExtInsertPreInfo*) with their dialog, and the rules
    /// they rest on: geometry matching, floor ranges, restraint texts, value conversion.
    /// </summary>
    public class Hi_InsertPreInfoTests
    {
        /// <summary>
        /// Level 2F (3600) is the top of floor 1 and 3F (7200) is the top of floor 2 in WriteYjk,
        /// so elements placed on 2F take floor 1 rows.
        /// </summary>
        private const string m_strLevels = "level 1F 0 structural\nlevel 2F 3600 structural\nlevel 3F 7200 structural\nstructplan P1 1F\n";

        // The YJK project tower.yjk: two floors and the member tables, then the given rows.
        private static void WriteYjk(ExternalCommandData cmdData, string strRows)
        {
            // These floor numbers and ranges must agree with the levels in m_strLevels, or
            // elements find no floor.
            WriteFloors(cmdData, "(1, 0, 3600), (2, 3600, 7200)");
            // All four member tables are created on each call, so a test that inserts into one
            // table, or passes "" as the slab test does, still leaves the others present and
            // empty.
            Exec(Hi_TFilePath.ReturnYjkPath(Doc(cmdData).PathName),
                "CREATE TABLE Beam(FloorNo INTEGER, Idx INTEGER, X1 REAL, Y1 REAL, Z1 REAL, X2 REAL, Y2 REAL, Z2 REAL, XC REAL, YC REAL);"
                + "CREATE TABLE Column(FloorNo INTEGER, Idx INTEGER, X1 REAL, Y1 REAL, Z1 REAL, X2 REAL, Y2 REAL, Z2 REAL);"
                + "CREATE TABLE Brace(FloorNo INTEGER, Idx INTEGER, X1 REAL, Y1 REAL, Z1 REAL, X2 REAL, Y2 REAL, Z2 REAL);"
                + "CREATE TABLE Wall(FloorNo INTEGER, Idx INTEGER, X1 REAL, Y1 REAL, Z1 REAL, X2 REAL, Y2 REAL, Z2 REAL, XC REAL, YC REAL);"
                + strRows);
        }

        // spre.db beside the project: rows of SpreValue(FloorNo, Kind, MdlNo, Slot, Name, Value).
        private static void WriteSpre(ExternalCommandData cmdData, string strValues)
        {
            // strValues is appended after VALUES, so it must hold one or more parenthesised rows
            // separated by commas; an empty string would leave the INSERT without rows.
            Exec(Path.Combine(Path.GetDirectoryName(Doc(cmdData).PathName), "spre.db"),
                "CREATE TABLE SpreValue(FloorNo INTEGER, Kind TEXT, MdlNo INTEGER, Slot INTEGER, Name TEXT, Value TEXT);"
                + "INSERT INTO SpreValue VALUES" + strValues + ";");
        }

        [Fact]
        public void InsertPreInfoBeam_WritesTheCheckedAttributesIntoTheChosenParameters()
        {
            // The Revit beam runs (0,0)–(6000,0) at 3600 on 2F, while the YJK beam runs the other
            // way 20 off, so matching must accept reversed ends and a small offset.
            ExternalCommandData cmdData = OpenModel(m_strLevels + "beam 混凝土梁 KL300x600 2F 0 0 3600 6000 0 3600\n");
            WriteYjk(cmdData, "INSERT INTO Beam VALUES(1, 0, 6000, 20, 3600, 0, 20, 3600, NULL, NULL);");
            // Only floor 1 Beam rows with MdlNo 1 apply; YJK row Idx 0 is read under MdlNo 1, here
            // and in every test below. BeamKZDJ is stored but left unchecked in the dialog.
            WriteSpre(cmdData, "(1, 'Beam', 1, 0, 'BeamConcreteGrade', 'C35'), (1, 'Beam', 1, 0, 'BeamGangDuCoef', '0.8549'),"
                + "(1, 'Beam', 1, 0, 'BeamRest', '1 2'), (1, 'Beam', 1, 0, 'BeamKZDJ', '二级')");
            // A "source=target" entry writes the source attribute into a parameter of another
            // name, while plain entries use one name for both.
            RunDialog(new Hi_ExtInsertPreInfoBeam(), cmdData, "梁混凝土强度等级", "梁刚度系数=刚度系数", "左端约束情况", "右端约束情况");

            FamilyInstance fiBeam = All<FamilyInstance>(cmdData, BuiltInCategory.OST_StructuralFraming).Single();
            Assert.Equal("C35", Value(fiBeam, "梁混凝土强度等级"));
            // 0.8549 arrives as 0.85, rounded to two decimals, and lands in 刚度系数 because of the
            // mapping.
            Assert.Equal("0.85", Value(fiBeam, "刚度系数"));
            // BeamRest '1 2' holds the left code, then the right code: 1 gives 铰接 and 2 gives 滑动.
            Assert.Equal("铰接", Value(fiBeam, "左端约束情况"));
            Assert.Equal("滑动", Value(fiBeam, "右端约束情况"));
            // The mapped source name is not added as a parameter, and neither is the unchecked
            // 梁抗震等级.
            Assert.Null(fiBeam.LookupParameter("梁刚度系数"));
            Assert.Null(fiBeam.LookupParameter("梁抗震等级"));
        }

        [Fact]
        public void InsertPreInfoColumn_WritesRestraintsAndPerformanceType()
        {
            // 柱Y向计算长度系数 is a number parameter of the column: a coefficient, kept as it is.
            ExternalCommandData cmdData = OpenModel(m_strLevels + "column 混凝土柱 KZ500 1F 0 2F 0 3000 0 柱Y向计算长度系数=1.0\n");
            // The YJK column stands at (3000, 0) from 0 to 3600, the same place and floor as the
            // Revit column.
            WriteYjk(cmdData, "INSERT INTO Column VALUES(1, 0, 3000, 0, 0, 3000, 0, 3600);");
            // ColumnRest '1 3' holds the top code, then the bottom code; ColumnCL starts with the
            // X coefficient, then the Y coefficient.
            WriteSpre(cmdData, "(1, 'Column', 1, 0, 'ColumnConcreteGrade', 'C40'), (1, 'Column', 1, 0, 'ColumnRest', '1 3'),"
                + "(1, 'Column', 1, 0, 'ColumnPerformType', '1'), (1, 'Column', 1, 0, 'ColumnCL', '1.25 1.5 1 1.1 3600 3600')");
            RunDialog(new Hi_ExtInsertPreInfoColumn(), cmdData, "柱混凝土强度等级", "柱顶端约束", "柱底端约束", "柱性能设计类型",
                "柱X向计算长度系数", "柱Y向计算长度系数");

            FamilyInstance fiCol = All<FamilyInstance>(cmdData, BuiltInCategory.OST_StructuralColumns).Single();
            Assert.Equal("C40", Value(fiCol, "柱混凝土强度等级"));
            Assert.Equal("铰接", Value(fiCol, "柱顶端约束"));
            Assert.Equal("半铰接", Value(fiCol, "柱底端约束"));
            Assert.Equal("关键", Value(fiCol, "柱性能设计类型"));
            Assert.Equal("1.25", Value(fiCol, "柱X向计算长度系数"));
            // The Y coefficient goes into the existing number parameter, so it is stored as the
            // double 1.5, not as formatted text like X.
            Assert.Equal(1.5, fiCol.LookupParameter("柱Y向计算长度系数").AsDouble());
        }

        [Fact]
        public void InsertPreInfoBrace_WritesIntoTheSlantedColumn()
        {
            // The Revit column is slanted from (0,0) at 1F to (6000,0) at 2F. The brace command
            // searches structural columns, and the YJK brace runs from top to bottom, the reverse
            // direction.
            ExternalCommandData cmdData = OpenModel(m_strLevels + "column 钢支撑 HW200 1F 0 2F 0 0 0 6000 0\n");
            WriteYjk(cmdData, "INSERT INTO Brace VALUES(1, 0, 6000, 0, 3600, 0, 0, 0);");
            WriteSpre(cmdData, "(1, 'Brace', 1, 0, 'BraceCL', '1.5 1.2 0 0'), (1, 'Brace', 1, 0, 'BraceRest', '0 1'), (1, 'Brace', 1, 0, 'BraceSteelGrade', 'Q355'),"
                + "(1, 'Brace', 1, 0, 'IsZHUANHUANC', '1')");
            RunDialog(new Hi_ExtInsertPreInfoBrace(), cmdData, "支撑X向计算长度系数", "支撑顶端约束", "支撑底端约束", "支撑钢号", "是否是转换撑");

            FamilyInstance fiBrace = All<FamilyInstance>(cmdData, BuiltInCategory.OST_StructuralColumns).Single();
            // 1.5 is written as 1.50, with two decimals.
            Assert.Equal("1.50", Value(fiBrace, "支撑X向计算长度系数"));
            // BraceRest '0 1' gives 固定 (0) at the top and 铰接 (1) at the bottom.
            Assert.Equal("固定", Value(fiBrace, "支撑顶端约束"));
            Assert.Equal("铰接", Value(fiBrace, "支撑底端约束"));
            Assert.Equal("Q355", Value(fiBrace, "支撑钢号"));
            // IsZHUANHUANC '1' becomes 是.
            Assert.Equal("是", Value(fiBrace, "是否是转换撑"));
        }

        /// <summary>
        /// This straight wall from 1F to 2F along (0,0)–(6000,0) is shared by the two wall tests.
        /// </summary>
        private const string m_strWall = "wall W1 剪力墙200 200 1F 0 2F 0 0 0 6000 0\n";

        [Fact]
        public void InsertPreInfoWallBeam_WritesTheWallBeamAttributes()
        {
            ExternalCommandData cmdData = OpenModel(m_strLevels + m_strWall);
            WriteYjk(cmdData, "INSERT INTO Wall VALUES(1, 0, 0, 0, 0, 6000, 0, 0, NULL, NULL);");
            // A WallColumn grade of C50 is stored as well; the wall-beam command must take the
            // WallBeam row instead.
            WriteSpre(cmdData, "(1, 'WallBeam', 1, 0, 'WallBeamConcreteGrade', 'C45'), (1, 'WallBeam', 1, 0, 'WallBeamStlType', '2'),"
                + "(1, 'WallBeam', 1, 0, 'WallBeamPerformType', '3'), (1, 'WallColumn', 1, 0, 'WallColumnConcreteGrade', 'C50')");
            RunDialog(new Hi_ExtInsertPreInfoWallBeam(), cmdData, "墙混凝土强度", "墙梁配筋方式", "墙梁按性能设计时的构件类型");

            Wall wall = All<Wall>(cmdData, BuiltInCategory.OST_Walls).Single();
            // 墙混凝土强度 is filled from WallBeamConcreteGrade here and from WallColumnConcreteGrade in
            // the next test, so the command chooses the source kind.
            Assert.Equal("C45", Value(wall, "墙混凝土强度"));
            // WallBeamStlType 2 gives 对角暗撑, and WallBeamPerformType 3 gives 耗能.
            Assert.Equal("对角暗撑", Value(wall, "墙梁配筋方式"));
            Assert.Equal("耗能", Value(wall, "墙梁按性能设计时的构件类型"));
        }

        [Fact]
        public void InsertPreInfoWallColumn_JoinsTheFirstAndThirdSlot()
        {
            ExternalCommandData cmdData = OpenModel(m_strLevels + m_strWall);
            // The YJK wall runs from 6000 to 0, the reverse of the Revit wall.
            WriteYjk(cmdData, "INSERT INTO Wall VALUES(1, 0, 6000, 0, 0, 0, 0, 0, NULL, NULL);");
            // Slots 0 and 2 of the same member hold separate values; the grade exists only in slot
            // 0.
            WriteSpre(cmdData, "(1, 'WallColumn', 1, 0, 'IsEDUAL', '1'), (1, 'WallColumn', 1, 0, 'WallColumnEta', '-1.1'),"
                + "(1, 'WallColumn', 1, 0, 'WallColumnConcreteGrade', 'C50'), (1, 'WallColumn', 1, 2, 'IsEDUAL', '0'),"
                + "(1, 'WallColumn', 1, 2, 'WallColumnEta', '1.2'), (1, 'WallBeam', 1, 0, 'WallBeamConcreteGrade', 'C45')");
            RunDialog(new Hi_ExtInsertPreInfoWallColumn(), cmdData, "是否是双肢墙", "墙柱的重要性系数", "墙混凝土强度");

            Wall wall = All<Wall>(cmdData, BuiltInCategory.OST_Walls).Single();
            // Slot values are joined with ';' in slot order: IsEDUAL 1 gives 是, and 0 gives 否.
            Assert.Equal("是;否", Value(wall, "是否是双肢墙"));
            // -1.1 and 1.2 are written as 1.10 and 1.20.
            Assert.Equal("1.10;1.20", Value(wall, "墙柱的重要性系数"));
            // With only one slot present, the text has no separator.
            Assert.Equal("C50", Value(wall, "墙混凝土强度"));
        }

        [Fact]
        public void InsertPreInfoSlab_WritesEachFloorsGradeToTheSlabsAtItsTop()
        {
            // The slabs are created on 2F, 3F and 1F in that order, and the expected array below
            // follows the same order.
            ExternalCommandData cmdData = OpenModel(m_strLevels + "floor 楼板120 2F 120 0 0 6000 0 6000 6000\n"
                + "floor 楼板120 3F 120 0 0 6000 0 6000 6000\nfloor 楼板120 1F 120 0 0 6000 0 6000 6000\n");
            WriteYjk(cmdData, "");
            // Tower rows hold a bare number, and the written text gains a leading C, so 30 becomes
            // C30.
            WriteSpre(cmdData, "(1, 'Tower', 1, 0, 'SlabConcreteGrade', '30'), (2, 'Tower', 1, 0, 'SlabConcreteGrade', '35')");
            RunDialog(new Hi_ExtInsertPreInfoSlab(), cmdData, "楼板混凝土强度");

            Floor[] aFloor = All<Floor>(cmdData, BuiltInCategory.OST_Floors);
            // 2F (3600) is the top of floor 1 and takes C30; 3F (7200) is the top of floor 2 and
            // takes C35. 1F (0) is the top of no floor, so its slab stays null.
            Assert.Equal(new[] { "C30", "C35", null }, aFloor.Select(f => Value(f, "楼板混凝土强度")).ToArray());
        }

        [Fact]
        public void BeamMatching_TakesTheNearestYjkBeamWithinTheToleranceInEitherDirection()
        {
            // 100 from YJK beam 1, 20 from beam 2 reversed, 450 and 600 from beam 1, and the arc reversed.
            string[] astrBeam = { "0 100 3600 6000 100 3600", "6000 280 3600 0 280 3600", "0 -450 3600 6000 -450 3600",
                "0 -600 3600 6000 -600 3600", "10000 0 3600 20000 0 3600 15000 5000 3600" };
            // Every beam starts with 梁混凝土强度等级=无, so a beam that finds no match keeps 无.
            ExternalCommandData cmdData = OpenModel(m_strLevels + string.Concat(astrBeam.Select(s => "beam 梁 KL 2F " + s + " 梁混凝土强度等级=无\n")));
            // Idx 0 lies on y=0 and Idx 1 on y=300. Idx 2 is an arc from (20000,0) to (10000,0)
            // whose XC, YC is its centre (15000,0); the Revit arc through (15000,5000) has that
            // centre with radius 5000.
            WriteYjk(cmdData, "INSERT INTO Beam VALUES(1, 0, 0, 0, 3600, 6000, 0, 3600, NULL, NULL), (1, 1, 0, 300, 3600, 6000, 300, 3600, NULL, NULL),"
                + "(1, 2, 20000, 0, 3600, 10000, 0, 3600, 15000, 0);");
            // MdlNo 1, 2 and 3 hold C30, C40 and C50, matching Idx 0, 1 and 2.
            WriteSpre(cmdData, "(1, 'Beam', 1, 0, 'BeamConcreteGrade', 'C30'), (1, 'Beam', 2, 0, 'BeamConcreteGrade', 'C40'), (1, 'Beam', 3, 0, 'BeamConcreteGrade', 'C50')");
            string[] astrKey = { "梁混凝土强度等级" };
            // Calling the operation directly skips the dialog, passing the same key list twice.
            Opera(cmdData).InsertInfoToBeam(astrKey.ToList(), astrKey.ToList());

            FamilyInstance[] aBeam = All<FamilyInstance>(cmdData, BuiltInCategory.OST_StructuralFraming);
            // y=100 is 100 from Idx 0 and 200 from Idx 1, so the nearer one wins (C30). y=280 is
            // 20 from the reversed Idx 1 (C40). y=-450 still matches Idx 0 while y=-600 does not,
            // so the tolerance lies between 450 and 600.
            Assert.Equal(new[] { "C30", "C40", "C30", "无", "C50" }, aBeam.Select(b => Value(b, "梁混凝土强度等级")).ToArray());
        }

        /// <summary>
        /// Builds the operation object from the command data, with a base point read through the
        /// same command, for tests that skip the dialog.
        /// </summary>
        private static Hi_OperaInsertPreInfo Opera(ExternalCommandData cmdData)
        {
            Hi_TCommandData cmd = new Hi_TCommandData(cmdData);
            return new Hi_OperaInsertPreInfo(cmd, new Hi_TBasePoint(cmd));
        }

        [Fact]
        public void FloorRanges_ColumnsAndWallsTakeTheAttributesOfTheFloorTheirMiddleLiesIn()
        {
            // Columns and walls are listed with the upper ones first, so the expected arrays below
            // mostly run floor 2, then floor 1.
            ExternalCommandData cmdData = OpenModel(m_strLevels
                + "column 柱 KZ 2F 0 3F 0 0 0 柱混凝土强度等级=无\ncolumn 柱 KZ 1F 0 2F 0 0 0 柱混凝土强度等级=无\n"
                + "wall W2 墙 200 2F 0 3F 0 0 0 6000 0 墙混凝土强度=无\nwall W1 墙 200 1F 0 - 3600 0 0 6000 0 墙混凝土强度=无\n"
                + "wall W3 墙 200 1F 0 3F 0 0 0 6000 0 墙混凝土强度=无\n");
            // The YJK columns stand at (0,0) over 0–3600 and 3600–7200; the YJK walls sit at z 0
            // on floor 1 and z 3600 on floor 2.
            WriteYjk(cmdData, "INSERT INTO Column VALUES(1, 0, 0, 0, 0, 0, 0, 3600), (2, 0, 0, 0, 3600, 0, 0, 7200);"
                + "INSERT INTO Wall VALUES(1, 0, 0, 0, 0, 6000, 0, 0, NULL, NULL), (2, 0, 0, 0, 3600, 6000, 0, 3600, NULL, NULL);");
            WriteSpre(cmdData, "(1, 'Column', 1, 0, 'ColumnConcreteGrade', 'C40'), (2, 'Column', 1, 0, 'ColumnConcreteGrade', 'C35'),"
                + "(1, 'WallColumn', 1, 0, 'WallColumnConcreteGrade', 'C60'), (2, 'WallColumn', 1, 0, 'WallColumnConcreteGrade', 'C55')");
            Hi_OperaInsertPreInfo opera = Opera(cmdData);
            opera.InsertInfoToColumn(new[] { "柱混凝土强度等级" }.ToList(), new[] { "柱混凝土强度等级" }.ToList());
            opera.InsertInfoToWall(new[] { "墙混凝土强度" }.ToList(), new[] { "墙混凝土强度" }.ToList(), false);

            FamilyInstance[] aCol = All<FamilyInstance>(cmdData, BuiltInCategory.OST_StructuralColumns);
            // The 2F–3F column's middle (5400) lies in floor 2, giving C35; the 1F–2F column's
            // middle (1800) lies in floor 1, giving C40.
            Assert.Equal(new[] { "C35", "C40" }, aCol.Select(c => Value(c, "柱混凝土强度等级")).ToArray());
            // W3 spans both floors: its middle (3600) is the top of floor 1, where its base matches.
            Wall[] aWall = All<Wall>(cmdData, BuiltInCategory.OST_Walls);
            // W2 takes floor 2's C55, and W1 and W3 take floor 1's C60.
            Assert.Equal(new[] { "C55", "C60", "C60" }, aWall.Select(w => Value(w, "墙混凝土强度")).ToArray());
        }

        [Fact]
        public void RestraintAndPerformanceTypeCodes_BecomeTheirTexts()
        {
            string strBeams = "";
            string strYjk = "INSERT INTO Beam VALUES";
            string strSpre = "";
            string[] astrRest = { "0 3", "3 1", "4 2", "1 0" };
            // Beam i lies at y = i*1000, pairs with YJK row Idx i, and reads its spre.db rows
            // under MdlNo i+1.
            for (int i = 0; i < 4; i++)
            {
                strBeams += "beam 梁 KL 2F 0 " + (i * 1000) + " 3600 6000 " + (i * 1000) + " 3600 左端约束情况=无 右端约束情况=无 梁性能设计类型=无\n";
                strYjk += (i > 0 ? "," : "") + "(1, " + i + ", 0, " + (i * 1000) + ", 3600, 6000, " + (i * 1000) + ", 3600, NULL, NULL)";
                // (i + 1) % 4 gives the performance codes 1, 2, 3 and 0 for the four beams.
                strSpre += (i > 0 ? "," : "") + "(1, 'Beam', " + (i + 1) + ", 0, 'BeamRest', '" + astrRest[i] + "'), (1, 'Beam', " + (i + 1) + ", 0, 'BeamPerformType', '" + (i + 1) % 4 + "')";
            }
            ExternalCommandData cmdData = OpenModel(m_strLevels + strBeams);
            WriteYjk(cmdData, strYjk + ";");
            WriteSpre(cmdData, strSpre);
            string[] astrKey = { "左端约束情况", "右端约束情况", "梁性能设计类型" };
            Opera(cmdData).InsertInfoToBeam(astrKey.ToList(), astrKey.ToList());

            FamilyInstance[] aBeam = All<FamilyInstance>(cmdData, BuiltInCategory.OST_StructuralFraming);
            // Left codes 0, 3, 4 and 1 give 固定, 半铰接, empty and 铰接, so code 4 has no text.
            Assert.Equal(new[] { "固定", "半铰接", "", "铰接" }, aBeam.Select(b => Value(b, "左端约束情况")).ToArray());
            // Right codes 3, 1, 2 and 0 give 半铰接, 铰接, 滑动 and 固定.
            Assert.Equal(new[] { "半铰接", "铰接", "滑动", "固定" }, aBeam.Select(b => Value(b, "右端约束情况")).ToArray());
            // Codes 1, 2 and 3 give 关键, 普通竖向 and 耗能, while 0 gives an empty text.
            Assert.Equal(new[] { "关键", "普通竖向", "耗能", "" }, aBeam.Select(b => Value(b, "梁性能设计类型")).ToArray());
        }

        [Fact]
        public void IntegerParameter_KeepsItsValueAndShowsTheErrorWhenTheTextDoesNotConvert()
        {
            // Both parameters exist on the beam as integers set to 0.
            ExternalCommandData cmdData = OpenModel(m_strLevels + "beam 梁 KL 2F 0 0 3600 6000 0 3600 是否调幅梁=0 是否连梁=0\n");
            WriteYjk(cmdData, "INSERT INTO Beam VALUES(1, 0, 0, 0, 3600, 6000, 0, 3600, NULL, NULL);");
            WriteSpre(cmdData, "(1, 'Beam', 1, 0, 'BeamIsTiaofu', '2'), (1, 'Beam', 1, 0, 'BeamIsLianLiang', '1')");
            string[] astrKey = { "是否连梁", "是否调幅梁" };
            // ConsoleOut captures what the run prints, including the TaskDialog text.
            string strOut = ConsoleOut(() => Opera(cmdData).InsertInfoToBeam(astrKey.ToList(), astrKey.ToList()));

            FamilyInstance fiBeam = All<FamilyInstance>(cmdData, BuiltInCategory.OST_StructuralFraming).Single();
            // 是否连梁 keeps its 0, while the later key 是否调幅梁 is still written as 1 from the stored
            // '2'.
            Assert.Equal(0, fiBeam.LookupParameter("是否连梁").AsInteger());
            Assert.Equal(1, fiBeam.LookupParameter("是否调幅梁").AsInteger());
            Assert.StartsWith("TaskDialog [tip] ", strOut);
            // The whole run prints one single line, a tip dialog.
            Assert.Single(strOut.Trim().Split('\n'));
        }
    }
}
