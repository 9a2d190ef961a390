/*
 * Draws a storey table into the active plan view of a Revit document. The user picks an insertion
 * point, then a grid is drawn with one row per structural level plus a label row and one column
 * per label in Hi_FloorTablePara.SelectionValue. Optional side brackets mark two level ranges, the
 * cells are filled from the level list and from a model database opened from a path derived from
 * the document's file path, and a caption goes under the table. The constructor fixes the ordered
 * list of structural level names, and table rows and bracket positions are found by index into
 * that list. DrawFloorTable runs every drawing step inside one transaction; CreateTableLine must
 * run first because it builds m_tdTable and the line styles that later steps read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

using RevitGeo;
using RevitData;
using RevitTool;

namespace RevitTemplete
{
    /// <summary>
    /// Holds the shared drawing state (view, table, text types, line styles, insert point, scale)
    /// that the Create* steps fill in and read in the order set by DrawFloorTable.
    /// </summary>
    public class Hi_FloorTableDraw : Hi_TempEntity
    {
        /// <summary>
        /// Set by ReturnInsertPoint, so it is null until DrawFloorTable has run that check; every
        /// text note, bracket and line is created in this view.
        /// </summary>
        private Autodesk.Revit.DB.View m_curView;
        /// <summary>
        /// Built in CreateTableLine; CreateNoteContent, CreateTableContent and CreateBottomText all
        /// read its row positions and grid size, so they must run after it.
        /// </summary>
        private Hi_TDwTable m_tdTable;
        /// <summary>
        /// Text type for cell text and bracket labels, made with an 8 mm text size in
        /// DrawFloorTable.
        /// </summary>
        private TextNoteType m_tntFt;
        /// <summary>
        /// Text type for the caption under the table, made with a 12 mm text size.
        /// </summary>
        private TextNoteType m_tntBottom;
        private GraphicsStyle m_lnStyleBase;
        private GraphicsStyle m_lnStyleThick;

        /// <summary>
        /// Table location picked by the user; CreateBottomText places the caption a full grid
        /// height below it, so the table extends downward from this point.
        /// </summary>
        private Mi_XYZ m_ptInsert = new Mi_XYZ();
        /// <summary>
        /// Scale factor taken from the percentage in Hi_FloorTablePara.DrawRatio; 100 gives 1.0 and
        /// 50 gives 0.5, and every offset and bracket width is multiplied by it.
        /// </summary>
        private double m_dRatio = 1.0;

        /// <summary>
        /// Structural level names in the order returned by Hi_TLevel.FindStructLevel; index k is
        /// floor number k + 1, and the last entry is shown as the roof row.
        /// </summary>
        private List<string> StructLevel = new List<string>();

        public Hi_FloorTableDraw(Hi_TCommandData cmd)
        {
            m_Cmd = cmd;

            // Filled once per instance, so levels added to the document later are not seen by this
            // object.
            foreach (var floor in Hi_TLevel.FindStructLevel(m_Cmd.Doc))
            {
                StructLevel.Add(floor.Name);
            }
        }

        public void DrawFloorTable()
        {
            // Returning here happens before the transaction starts, so a cancelled pick or a 3D
            // view leaves the document untouched.
            if (!ReturnInsertPoint(ref m_ptInsert))
            {
                return;
            }

            // The percentage is turned into a factor; for example DrawRatio = 100 gives m_dRatio =
            // 1.0.
            m_dRatio = Hi_FloorTablePara.DrawRatio * 0.01;

            Transaction trans = Hi_TSystem.TransStart(m_Cmd.Doc, "NORRATROTrans");

            // Both text types are created or reset inside the transaction, because duplicating a
            // type and setting its parameters modify the document.
            m_tntFt = CreateTextType("层高表内容文字", 8);
            m_tntBottom = CreateTextType("层高表底部文字", 12);

            // Order matters: the table and line styles come first, brackets and cell text are
            // placed from its row coordinates, and the caption is placed from its final width and
            // height.
            CreateTableLine();
            CreateNoteContent();
            CreateTableContent();
            CreateBottomText();

            Hi_TSystem.TransEnd(trans);
        }

        private bool ReturnInsertPoint(ref Mi_XYZ ptInsert)
        {
            // Stores the active view as a side effect, and all later elements are drawn in it.
            m_curView = m_Cmd.Doc.ActiveView;
            if (m_curView is View3D)
            {
                MessageBox.Show("请在平面视图中插入楼层表！");
                return false;
            }

            Selection sel = m_Cmd.uiDoc.Selection;
            try
            {
                // PickPoint throws when the user cancels, for example with Esc; the catch turns
                // that into a false return so nothing is drawn.
                XYZ pt = sel.PickPoint("请选择楼层表的插入点");
                // Converts the Revit point into the Mi_XYZ type used by the table and text
                // helpers.
                ptInsert = Hi_TGeo.TransPt(pt);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Finds a text note type by name or creates it by duplicating the first text type in the
        /// document, then always rewrites its width factor, bold flag, size, font and background.
        /// An existing type of that name is therefore reset to these values on each run.
        /// </summary>
        private TextNoteType CreateTextType(string strName, int Height)
        {
            TextNoteType textType = null;

            FilteredElementCollector collector = new FilteredElementCollector(m_Cmd.Doc);
            IList<Element> eleList = collector.OfClass(typeof(TextNoteType)).ToElements();

            TextNoteType sample;
            foreach (Element ele in eleList)
            {
                sample = ele as TextNoteType;
                // The first type whose name matches is reused, so repeated runs do not pile up
                // duplicate types.
                if (sample.Name == strName)
                {
                    textType = sample;
                    break;
                }
            }
            if (textType == null)
            {
                // The duplicate copies the first collected text type and only its name changes
                // before the parameters below are set.
                sample = eleList[0] as TextNoteType;
                textType = sample.Duplicate(strName) as TextNoteType;
            }

            Hi_TPara.SetParaValue(textType, BuiltInParameter.TEXT_WIDTH_SCALE, 1);         // 宽度系数
            Hi_TPara.SetParaValue(textType, BuiltInParameter.TEXT_STYLE_BOLD, 0);          // 是否粗体
            // Height is in millimetres and Revit stores length in feet; 0.0032808398950131 is feet
            // per millimetre, so Height = 8 gives about 0.02625 ft.
            Hi_TPara.SetParaValue(textType, BuiltInParameter.TEXT_SIZE, Height * 0.0032808398950131);
            Hi_TPara.SetParaValue(textType, BuiltInParameter.TEXT_FONT, "Revit");
            Hi_TPara.SetParaValue(textType, BuiltInParameter.TEXT_BACKGROUND, 0.7);

            return textType;
        }

        /// <summary>
        /// Creates the thin and thick line styles, sizes the grid and gives each row and column a
        /// line style, then draws the empty table.
        /// </summary>
        private void CreateTableLine()
        {
            m_lnStyleBase = Hi_TDwBase.CreateGraphicsStyle(m_Cmd.Doc, "层高表线形");
            // Weight 1 is used for ordinary grid lines and weight 10 for the thick fixed-end line.
            m_lnStyleBase.GraphicsStyleCategory.SetLineWeight(1, GraphicsStyleType.Projection);

            m_lnStyleThick = Hi_TDwBase.CreateGraphicsStyle(m_Cmd.Doc, "层高表粗线");
            m_lnStyleThick.GraphicsStyleCategory.SetLineWeight(10, GraphicsStyleType.Projection);

            // 楼层表
            m_tdTable = new Hi_TDwTable(m_Cmd.Doc, m_curView, m_ptInsert);

            // One row per structural level plus one extra row that CreateTableContent fills with
            // the column labels.
            int nRow = StructLevel.Count + 1;
            int nCol = Hi_FloorTablePara.SelectionValue.Count;
            if (nRow == 0 || nCol == 0)
            {
                return;
            }

            m_tdTable.SetRowColNum(nRow, nCol);

            // Position of the fixed-end level in StructLevel; it is -1 when FeLevel is not in the
            // list.
            int nFixEnd = StructLevel.FindIndex(s => s == Hi_FloorTablePara.FeLevel);
            for (int i = 0; i < nCol; i++)
            {
                // Every column gets the same width of 6000 before scaling.
                m_tdTable.SetColWidth(i, 6000);
                m_tdTable.SetColGraphicsStyle(i, m_lnStyleBase);
            }
            bool bLongLabel = false;
            foreach (string item in Hi_FloorTablePara.SelectionValue)
            {
                // Labels longer than 7 characters are split over two lines in CreateTableContent,
                // so the label row needs double height.
                if (item.Length > 7)
                {
                    bLongLabel = true;
                    break;
                }
            }
            for (int j = 0; j < nRow; j++)
            {
                // Only the last row, which holds the labels, gets the 3200 height; all other rows
                // stay at 1600.
                if (j == nRow - 1 && bLongLabel != false)
                {
                    m_tdTable.SetRowHeight(j, 3200);
                }
                else
                {
                    m_tdTable.SetRowHeight(j, 1600);
                }   
                // The level at index k has its content in row nRow - k - 2, so the thick style
                // goes to the next row index, nRow - k - 1. With 6 rows and FeLevel at index 1,
                // row 4 is thick. When FindIndex gives -1 the target is nRow, which this loop
                // never reaches, so no row is thick.
                if (Hi_FloorTablePara.FixEnd && 
                    Hi_FloorTablePara.FixThickLine && j == nRow - nFixEnd - 1)
                {
                    m_tdTable.SetRowGraphicsStyle(j, m_lnStyleThick);
                }
                else
                {
                    m_tdTable.SetRowGraphicsStyle(j, m_lnStyleBase);
                }
            }
            // Index nRow is one past the last row set in the loop and also gets the base style.
            m_tdTable.SetRowGraphicsStyle(nRow, m_lnStyleBase);

            // TableEdgeLine selects table type 1, otherwise type 2 is used.
            int nType = Hi_FloorTablePara.TableEdgeLine ? 1 : 2;
            m_tdTable.SetTableType(nType);
            m_tdTable.SetScale(m_dRatio);
            m_tdTable.DrawTable();
        }

        /// <summary>
        /// Draws the optional rotated labels and bracket families beside the table that mark the
        /// bottom reinforced zone range and the constrained edge member range, each between two
        /// chosen levels and on the left or right side.
        /// </summary>
        private void CreateNoteContent()
        {
            if (!Hi_FloorTablePara.ReinForce && !Hi_FloorTablePara.EdgeMember)
            {
                return;
            }

            // The bracket family is loaded from the program folder; if loading gives no family,
            // the family already in the document with that name is used instead.
            string strFile = Hi_TFilePath.ReturnProgramPath() + "Family\\常规标注\\NORRATRO_楼层表括号.rfa";
            Autodesk.Revit.DB.Family family = null;
            m_Cmd.Doc.LoadFamily(strFile, out family);

            if (family == null)
            {
                family = Hi_TFamily.FindFamilyByName(m_Cmd.Doc, "NORRATRO_楼层表括号", "");
            }
            if (family == null)
            {
                return;
            }

            FamilySymbol fsLeft = Hi_TFamily.FindFamilySymbolByName(m_Cmd.Doc, "柱表括号左");
            FamilySymbol fsRight = Hi_TFamily.FindFamilySymbolByName(m_Cmd.Doc, "柱表括号右");
            // Revit requires a family symbol to be active before instances of it can be placed, so
            // both bracket symbols are activated if needed.
            if (!fsLeft.IsActive)
            {
                fsLeft.Activate();
            }
            if (!fsRight.IsActive)
            {
                fsRight.Activate();
            }

            // The text size parameter is in feet; multiplying by 304.8 gives millimetres, for
            // example 0.02625 ft gives 8.
            double dTxtWidth = Hi_TPara.GetParaValue<double>(m_tntFt, "文字大小") * 304.8;

            double dBracketWidth = 2100 * m_dRatio;
            // Offset used for the second label when both ranges sit on the same side; with an 8 mm
            // text size and a ratio of 1.0 it is (2100 + 8 × 250) = 4100, beyond the first label
            // at 2100.
            double dInterval = (2100 + dTxtWidth * 250) * m_dRatio;
            double dInterval2 = 800 * m_dRatio;
            // 底部加强区范围
            if (Hi_FloorTablePara.ReinForce)
            {
                // Level indices map to table rows as RowNum - index - 1; with 6 rows, indices 0
                // and 2 give rows 5 and 3, and the label and bracket are centred halfway between
                // those two row positions.
                int nStart = StructLevel.FindIndex(s => s == Hi_FloorTablePara.RfLevel1);
                int nEnd = StructLevel.FindIndex(s => s == Hi_FloorTablePara.RfLevel2);
                int nRow1 = m_tdTable.RowNum - nStart - 1;
                double dy1 = m_tdTable.GetRowY(nRow1);
                int nRow2 = m_tdTable.RowNum - nEnd - 1;
                double dy2 = m_tdTable.GetRowY(nRow2);

                // RfDirect true places the label left of the table, rotated 90 degrees; false
                // places it past the right edge, rotated -90 degrees.
                double dFix1 = -dBracketWidth;
                double dAg = 90;
                if (Hi_FloorTablePara.RfDirect == false)
                {
                    dFix1 = m_tdTable.GetGridWidth() + dBracketWidth;
                    dAg = -90;
                }

                Mi_XYZ ptCenter = new Mi_XYZ(m_tdTable.Loction.X + dFix1, (dy1 + dy2) * 0.5, 0);
                // The angle passed is dAg scaled by Mi_Angle.ATR, and the note is switched to the
                // 8 mm content type right after creation.
                Hi_TDwText td = new Hi_TDwText(m_Cmd.Doc, m_curView, ptCenter.Copy(), "底部加强区范围", dAg * Mi_Angle.ATR, 1, 8);
                td.CreateTextNote();
                TextNote tn = td.ReturnTextNote();
                Hi_TPara.SetParaValue(tn, BuiltInParameter.TEXT_STYLE_UNDERLINE, 0);
                tn.TextNoteType = m_tntFt;

                // The bracket sits nearer the table than its label: 800 instead of 2100 before
                // scaling, on the same side.
                dFix1 = -dInterval2;
                if (Hi_FloorTablePara.RfDirect == false)
                {
                    dFix1 = m_tdTable.GetGridWidth() + dInterval2;
                    dAg = -90;
                }

                XYZ ptInsert = Hi_TGeo.TransPt(new Mi_XYZ(m_tdTable.Loction.X + dFix1, (dy1 + dy2) * 0.5, 0));
                // The left bracket symbol is used for the left side and the right symbol for the
                // right side.
                FamilySymbol fsBracket = Hi_FloorTablePara.RfDirect ? fsLeft : fsRight;
                var fi = m_Cmd.Doc.Create.NewFamilyInstance(ptInsert, fsBracket, m_curView);
                // Bracket length is the distance between the two row positions, converted from
                // millimetres to feet with the same factor as the text size.
                Hi_TPara.SetParaValue(fi, "括号长度", (dy2 - dy1) * 0.0032808398950131);
            }

            // 约束边缘构件范围
            if (Hi_FloorTablePara.EdgeMember)
            {
                // The edge member label goes at the same offset as the reinforcement label unless
                // both ranges are drawn on the same side, in which case it keeps dInterval and is
                // pushed beyond the first label.
                if (Hi_FloorTablePara.ReinForce == false ||
                    Hi_FloorTablePara.EmDirect != Hi_FloorTablePara.RfDirect)
                {
                    dInterval = dBracketWidth;
                }

                // Row lookup is the same as for the reinforced zone, using the edge member level
                // pair.
                int nStart = StructLevel.FindIndex(s => s == Hi_FloorTablePara.EmLevel1);
                int nEnd = StructLevel.FindIndex(s => s == Hi_FloorTablePara.EmLevel2);
                int nRow1 = m_tdTable.RowNum - nStart - 1;
                double dy1 = m_tdTable.GetRowY(nRow1);
                int nRow2 = m_tdTable.RowNum - nEnd - 1;
                double dy2 = m_tdTable.GetRowY(nRow2);

                double dFix1 = -dInterval;
                double dAg = 90;
                if (Hi_FloorTablePara.EmDirect == false)
                {
                    dFix1 = m_tdTable.GetGridWidth() + dInterval;
                    dAg = -90;
                }

                Mi_XYZ ptCenter = new Mi_XYZ(m_tdTable.Loction.X + dFix1, (dy1 + dy2) * 0.5, 0);
                Hi_TDwText td = new Hi_TDwText(m_Cmd.Doc, m_curView, ptCenter.Copy(), "约束边缘构件范围", dAg * Mi_Angle.ATR, 1, 8);
                td.CreateTextNote();
                TextNote tn = td.ReturnTextNote();
                Hi_TPara.SetParaValue(tn, BuiltInParameter.TEXT_STYLE_UNDERLINE, 0);
                tn.TextNoteType = m_tntFt;

                if (Hi_FloorTablePara.EmDirect == false)
                {
                    dFix1 = m_tdTable.GetGridWidth() + dInterval2;
                    if (Hi_FloorTablePara.ReinForce && !Hi_FloorTablePara.RfDirect)
                    {
                        // When both brackets are drawn on the same side, this bracket is pushed
                        // further out by the label height scaled up, so that it does not overlap
                        // the reinforced-zone bracket.
                        dFix1 += tn.Height * 304.8 * 150;
                    }
                    dAg = -90;
                }
                else
                {
                    // On the left side the bracket also sits at 800 before scaling and is shifted
                    // further left only when the reinforcement bracket is on the left too.
                    dFix1 = -dInterval2;
                    if (Hi_FloorTablePara.ReinForce && Hi_FloorTablePara.RfDirect)
                    {
                        dFix1 -= tn.Height * 304.8 * 150;
                    }
                }

                XYZ ptInsert = Hi_TGeo.TransPt(new Mi_XYZ(m_tdTable.Loction.X + dFix1, (dy1 + dy2) * 0.5, 0));
                // Bracket symbol and length follow the same rules as the reinforced zone bracket.
                FamilySymbol fsBracket = Hi_FloorTablePara.EmDirect ? fsLeft : fsRight;
                var fi = m_Cmd.Doc.Create.NewFamilyInstance(ptInsert, fsBracket, m_curView);
                Hi_TPara.SetParaValue(fi, "括号长度", (dy2 - dy1) * 0.0032808398950131);
            }
        }

        /// <summary>
        /// Fills the label row, then one row per floor found in the model database, then the top
        /// row, which represents the last structural level as the roof.
        /// </summary>
        private void CreateTableContent()
        {
            // 左侧表头内容
            for (int i = 0; i < Hi_FloorTablePara.SelectionValue.Count; i++)
            {
                string strText = Hi_FloorTablePara.SelectionValue[i];
                // An empty label leaves its column's label cell blank.
                if (strText == "")
                {
                    continue;
                }

                // Labels go in the last table row, the one given double height in CreateTableLine
                // when any label is long.
                int j = m_tdTable.RowNum - 1;
                if (strText.Length > 7)
                {
                    // Long labels are broken after "混凝土" and "钢筋" and before "分布筋"; for example
                    // "梁混凝土强度等级" becomes "梁混凝土" over "强度等级".
                    strText = strText.Replace("混凝土", "混凝土\r\n");
                    strText = strText.Replace("钢筋", "钢筋\r\n");
                    strText = strText.Replace("分布筋", "\r\n分布筋");

                }
                Mi_XYZ pt = m_tdTable.GetCellMiddlePoint(j, i);
                Hi_TDwText td = new Hi_TDwText(m_Cmd.Doc, m_curView, pt.Copy(), strText, 0, 1, 8);
                td.AdjustPtCoord();
                td.CreateTextNote();
                TextNote tn = td.ReturnTextNote();
                tn.TextNoteType = m_tntFt;
            }

            // 层信息表格内容
            Hi_DbReadInfo readInfo = new Hi_DbModelReadInfo();
            // The database path is derived from the document's file path, and only tables 0, 1, 2
            // and 26 are read before it is closed.
            string strSQLPath = Hi_TFilePath.ReturnNorratroPath(m_Cmd.Doc.PathName);
            readInfo.OpenDataBase(strSQLPath);
            readInfo.ReadTable(0);
            readInfo.ReadTable(1);
            readInfo.ReadTable(2);
            readInfo.ReadTable(26);
            readInfo.CloseDataBase();

            // The model data is taken after the database is closed, so the loop below works only
            // on what was read into memory.
            Hi_DbModelData dbModel = readInfo.ReturnDtlModel();
            // Floors 1 to RowNum - 2 are filled here; the top row, row 0, is handled separately
            // below.
            for (int nRow = 0; nRow < m_tdTable.RowNum - 2; nRow++)
            {
                // Floors are matched by their number; a number with no floor record leaves its row
                // empty, and with duplicates the first record is used.
                var floors = dbModel.m_Floor.Where(f => f.No == nRow + 1);
                if (floors.Count() == 0)
                {
                    continue;
                }

                Mdl_Floor flrInfo = floors.First();

                for (int i = 0; i < Hi_FloorTablePara.SelectionValue.Count; i++)
                {
                    string strKey = Hi_FloorTablePara.SelectionValue[i];
                    string strText = GetTableContentValue(dbModel, flrInfo, strKey);
                    if (strText == "")
                    {
                        continue;
                    }

                    // Floor number No = nRow + 1 goes to row RowNum - nRow - 2; with 6 rows floor
                    // 1 lands in row 4, just above the label row, and floor 4 in row 1.
                    Mi_XYZ pt = m_tdTable.GetCellMiddlePoint(m_tdTable.RowNum - nRow - 2, i);
                    Hi_TDwText td = new Hi_TDwText(m_Cmd.Doc, m_curView, pt.Copy(), strText, 0, 1, 8);
                    td.AdjustPtCoord();
                    td.CreateTextNote();
                    TextNote tn = td.ReturnTextNote();
                    tn.TextNoteType = m_tntFt;
                }
            }

            // 最上层显示
            for (int i = 0; i < Hi_FloorTablePara.SelectionValue.Count; i++)
            {
                string strKey = Hi_FloorTablePara.SelectionValue[i];
                string strText = "";
                if (strKey == "层号")
                {
                    strText = "屋顶";
                }
                else if (strKey == "标高名称")
                {
                    // RowNum - 2 equals StructLevel.Count - 1, the last structural level.
                    strText = StructLevel[m_tdTable.RowNum - 2];
                }
                else if (strKey == "楼层标高(m)")
                {
                    strText = StructLevel[m_tdTable.RowNum - 2];
                    if (strText == "")
                    {
                        continue;
                    }

                    Level level = Hi_TLevel.FindLevelByName(m_Cmd.Doc, strText);
                    double dEl = level.Elevation;
                    // Elevation in feet is turned into millimetres, rounded, then shown in metres;
                    // 10.5 ft gives 3200.4 mm, rounded to 3200, shown as "3.200".
                    strText = (Math.Round(dEl * 304.8) * 0.001).ToString("0.000");
                }
                else
                {
                    continue;
                }

                Mi_XYZ pt = m_tdTable.GetCellMiddlePoint(0, i);
                Hi_TDwText td = new Hi_TDwText(m_Cmd.Doc, m_curView, pt.Copy(), strText, 0, 1, 8);
                td.AdjustPtCoord();
                td.CreateTextNote();
                TextNote tn = td.ReturnTextNote();
                tn.TextNoteType = m_tntFt;
            }
        }

        /// <summary>
        /// Writes the two-line caption centred under the table, draws a line under it and, when
        /// enabled, a line giving the elevation of the fixed-end level.
        /// </summary>
        private void CreateBottomText()
        {
            double dWidth = 2100 * m_dRatio;
            double dWidth1 = 4100 * m_dRatio;
            // The caption point is half the grid width right of the insert point and the grid
            // height plus 4200 (before scaling) below it.
            Mi_XYZ ptText = m_ptInsert + new Mi_XYZ(m_tdTable.GetGridWidth() * 0.5, 
                m_tdTable.GetGridHeight() * -1 - dWidth * 2, 0);
            string strText = "结构层楼面标高\r\n结  构  层  高";
            Hi_TDwText td = new Hi_TDwText(m_Cmd.Doc, m_curView, ptText.Copy(), strText, 0, 1, 8);
            td.AdjustPtCoord();
            td.CreateTextNote();
            TextNote tnLow = td.ReturnTextNote();
            tnLow.TextNoteType = m_tntBottom;

            // The line runs 4100 to each side of the caption point and 1050 below it, giving 8200
            // in length at a ratio of 1.0.
            Mi_XYZ ptStart = ptText - new Mi_XYZ(dWidth1, dWidth * 0.5, 0);
            Mi_XYZ ptEnd = ptText - new Mi_XYZ(dWidth1  * -1, dWidth * 0.5, 0);
            Mi_Curve cuLine = new Mi_Line(ptStart, ptEnd);
            CurveElement ce = Hi_TDwBase.CreateLine(m_Cmd.Doc, cuLine, m_curView);
            ce.LineStyle = m_lnStyleBase;

            // The fixed-end line needs both FixEnd and FixText; it sits 1.7 × 2100 = 3570 below
            // the caption point at a ratio of 1.0.
            if (Hi_FloorTablePara.FixEnd && Hi_FloorTablePara.FixText)
            {
                Level level = Hi_TLevel.FindLevelByName(m_Cmd.Doc, Hi_FloorTablePara.FeLevel);
                double dEl = level.Elevation;
                // Uses the same feet-to-metres rounding as the elevation cells.
                string strEl = (Math.Round(dEl * 304.8) * 0.001).ToString("0.000");
                string strFix = "上部结构嵌固端位置：" + strEl;
                Mi_XYZ ptFixText = ptText - new Mi_XYZ(0, dWidth * 1.7, 0);
                td = new Hi_TDwText(m_Cmd.Doc, m_curView, ptFixText.Copy(), strFix, 0, 1, 8);
                td.AdjustPtCoord();
                td.CreateTextNote();
                TextNote tnLow2 = td.ReturnTextNote();
                tnLow2.TextNoteType = m_tntBottom;
            }
        }

        /// <summary>
        /// Returns the cell text for one floor and one column label; labels not listed in the
        /// switch give an empty string, so those cells stay blank. Lookups in m_StdFlrPara use the
        /// first entry matching the floor's standard floor ID and the nKind code given in each
        /// case.
        /// </summary>
        private string GetTableContentValue(Hi_DbModelData dbModel, Mdl_Floor flrInfo, string strKey)
        {
            string strText = "";
            switch (strKey)
            {
                case "层号":
                    {
                        // Floors up to nBasementNum are numbered downward with a B prefix, and the
                        // ones above restart at 1. For example, with nBasementNum = 2, floors 1, 2
                        // and 3 show "B2", "B1" and "1".
                        int nBasementNum = Convert.ToInt32(dbModel.m_ProjectPara.Where(e => e.ID == 106).First().ParaVal);
                        if (flrInfo.No < nBasementNum + 1)
                        {
                            strText = "B" + (nBasementNum + 1 - flrInfo.No).ToString();
                        }
                        else
                        {
                            strText = (flrInfo.No - nBasementNum).ToString();
                        }    
                    }
                    break;
                case "标高名称":
                    // Floor number No maps to level index No - 1, so floor 1 shows the first
                    // structural level name.
                    strText = StructLevel[flrInfo.No - 1];
                    break;
                case "层高(m)":
                    // The topmost floor has no level above it in the list, so its storey height is
                    // left blank.
                    if (flrInfo.No == StructLevel.Count)
                    {
                        strText = "";
                    }
                    else
                    {
                        string strUpper = StructLevel[flrInfo.No];
                        string strLower = StructLevel[flrInfo.No - 1];
                        Level levelUpper = Hi_TLevel.FindLevelByName(m_Cmd.Doc, strUpper);
                        Level levelLower = Hi_TLevel.FindLevelByName(m_Cmd.Doc, strLower);
                        // Storey height is the elevation difference to the next level, rounded in
                        // millimetres and shown in metres; levels at 0 ft and 10.5 ft give
                        // "3.200".
                        double dHeight = levelUpper.Elevation - levelLower.Elevation;
                        double dh = (Math.Round(dHeight * 304.8) * 0.001);
                        strText = dh.ToString("0.000");
                    }
                    break;
                case "楼层标高(m)":
                    strText = StructLevel[flrInfo.No - 1];
                    Level level = Hi_TLevel.FindLevelByName(m_Cmd.Doc, strText);
                    double dElevation = level.Elevation;
                    double de = Math.Round(dElevation * 304.8) * 0.001;
                    strText = de.ToString("0.000");
                    break;
                case "板厚(mm)":
                    float fHeight = dbModel.m_StdFlrPara.FirstOrDefault(e => e.nStdFlrID == flrInfo.StdFlrID && e.nKind == 1).dParas;
                    // Slab thickness is rounded to a whole number and shown without decimals.
                    double dHeight2 = Math.Round(fHeight);
                    strText = dHeight2.ToString();
                    break;
                case "梁混凝土强度等级":
                    float fconBm = dbModel.m_StdFlrPara.FirstOrDefault(e => e.nStdFlrID == flrInfo.StdFlrID && e.nKind == 5).dParas;
                    // The stored grade value is truncated to an integer and scaled by 0.1, so 300
                    // becomes "C30".
                    strText = "C" + ((int)fconBm * 0.1).ToString();
                    break;
                case "梁钢筋保护层厚度":
                    float fCoverBm = dbModel.m_StdFlrPara.FirstOrDefault(e => e.nStdFlrID == flrInfo.StdFlrID && e.nKind == 0).dParas;
                    // A stored 9999 is shown as a cover of 20; any other value is truncated and
                    // shown as is.
                    int nCoverBm = (int)fCoverBm == 9999 ? 20 : (int)fCoverBm;
                    strText = nCoverBm.ToString();
                    break;
                case "梁主筋类别":
                    float fMZJinLeiBieBM = dbModel.m_StdFlrPara.FirstOrDefault(e => e.nStdFlrID == flrInfo.StdFlrID && e.nKind == 7).dParas;
                    // Rebar grade codes are truncated to integers and turned into display text by
                    // Hi_TString.GetRebarGradeText.
                    strText = Hi_TString.GetRebarGradeText((int)fMZJinLeiBieBM);
                    break;
                case "梁箍筋类别":
                    float fGBJinLeiBieBM = dbModel.m_StdFlrPara.FirstOrDefault(e => e.nStdFlrID == flrInfo.StdFlrID && e.nKind == 17).dParas;
                    strText = Hi_TString.GetRebarGradeText((int)fGBJinLeiBieBM);
                    break;
                case "柱混凝土强度等级":
                    float fconZB = dbModel.m_StdFlrPara.FirstOrDefault(e => e.nStdFlrID == flrInfo.StdFlrID && e.nKind == 4).dParas;
                    // Column concrete grade follows the same rule as beams, for example 350 gives
                    // "C35".
                    strText = "C" + ((int)fconZB * 0.1).ToString();
                    break;
                case "柱钢筋保护层厚度":
                    float fCoverZb = dbModel.m_StdFlrPara.FirstOrDefault(e => e.nStdFlrID == flrInfo.StdFlrID && e.nKind == 14).dParas;
                    // Column cover uses the same 9999-to-20 rule as beam cover.
                    int nCoverZb = (int)fCoverZb == 9999 ? 20 : (int)fCoverZb;
                    strText = nCoverZb.ToString();
                    break;
                case "柱主筋类别":
                    float fMZJinLeiBieZB = dbModel.m_StdFlrPara.FirstOrDefault(e => e.nStdFlrID == flrInfo.StdFlrID && e.nKind == 8).dParas;
                    strText = Hi_TString.GetRebarGradeText((int)fMZJinLeiBieZB);
                    break;
                case "柱箍筋类别":
                    float fGBJinLeiBieZB = dbModel.m_StdFlrPara.FirstOrDefault(e => e.nStdFlrID == flrInfo.StdFlrID && e.nKind == 16).dParas;
                    strText = Hi_TString.GetRebarGradeText((int)fGBJinLeiBieZB);
                    break;
                case "板混凝土强度等级":  
                    float fconBan = dbModel.m_StdFlrPara.FirstOrDefault(e => e.nStdFlrID == flrInfo.StdFlrID && e.nKind == 2).dParas;
                    // Slab concrete grade uses the same truncate and scale rule.
                    strText = "C" + ((int)fconBan * 0.1).ToString();
                    break;
                case "板钢筋保护层厚度":         
                    float fCoverBan = dbModel.m_StdFlrPara.FirstOrDefault(e => e.nStdFlrID == flrInfo.StdFlrID && e.nKind == 3).dParas;
                    // Slab cover also shows 20 when the stored value is 9999.
                    int nCoverBan = (int)fCoverBan == 9999 ? 20 : (int)fCoverBan;
                    strText = nCoverBan.ToString();
                    break;
                case "墙混凝土强度等级":
                    float fconQ = dbModel.m_StdFlrPara.FirstOrDefault(e => e.nStdFlrID == flrInfo.StdFlrID && e.nKind == 6).dParas;
                    // Wall concrete grade uses the same truncate and scale rule.
                    strText = "C" + ((int)fconQ * 0.1).ToString();
                    break;
                case "墙主筋类别":
                    float fGJinLeiBieQ = dbModel.m_StdFlrPara.FirstOrDefault(e => e.nStdFlrID == flrInfo.StdFlrID && e.nKind == 12).dParas;
                    strText = Hi_TString.GetRebarGradeText((int)fGJinLeiBieQ);
                    break;
                case "墙水平分布筋类别":
                    // Both wall distribution bar columns use the same code-to-text helper, with
                    // kinds 19 and 20.
                    float fGJinLeiBieSPFB = dbModel.m_StdFlrPara.FirstOrDefault(e => e.nStdFlrID == flrInfo.StdFlrID && e.nKind == 19).dParas;
                    strText = Hi_TString.GetRebarGradeText((int)fGJinLeiBieSPFB);
                    break;
                case "墙竖向分布筋类别":
                    float fGJinLeiBieSXFB = dbModel.m_StdFlrPara.FirstOrDefault(e => e.nStdFlrID == flrInfo.StdFlrID && e.nKind == 20).dParas;
                    strText = Hi_TString.GetRebarGradeText((int)fGJinLeiBieSXFB);
                    break;
                case "支撑混凝土强度等级":
                    float fconZCN = dbModel.m_StdFlrPara.FirstOrDefault(e => e.nStdFlrID == flrInfo.StdFlrID && e.nKind == 15).dParas;
                    // Brace concrete grade uses the same rule as the other concrete grades.
                    strText = "C" + ((int)fconZCN * 0.1).ToString();
                    break;
            }

            return strText;
        }
    }
}
