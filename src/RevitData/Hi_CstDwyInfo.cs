/*
 * Loads every entity of one drawing file into lists of lines, polylines, single-line and
 * multi-line texts, hatches and dimensions, and records each entity's layer name. OpenCstDwy sets
 * the static file path that every query reads, LoadCstDwyInfo reads the tables, and CloseCstDwy
 * clears the path, so loading must come between open and close. Entity colours go into a static
 * dictionary shared by all instances; it is filled while loading and cleared on open and close, so
 * ReturEntColorByID answers only between LoadCstDwyInfo and CloseCstDwy. Polyline and hatch
 * segments are grouped by ObjID into one object each.
 */
using System.Collections.Generic;
using System.Linq;
using RevitGeo;

namespace RevitData
{
    /// <summary>
    /// The contents of one drawing file (*.dwy, a SQLite file; see README): OpenCstDwy,
    /// LoadCstDwyInfo, read, CloseCstDwy. One file is open at a time.
    /// </summary>
    public class Hi_CstDwyInfo
    {
        /// <summary>
        /// This holds the full path with ".dwy" appended, and Query uses it for every table.
        /// </summary>
        private static string m_strFile;                                                    //打开的图纸文件
        /// <summary>
        /// The colour is keyed by entity ID. Because it is static, it belongs to the open file
        /// rather than to one Hi_CstDwyInfo instance.
        /// </summary>
        private static Dictionary<int, System.Drawing.Color> m_dicColor = new Dictionary<int, System.Drawing.Color>();

        private List<string> m_lstLayName = new List<string>();
        private Dictionary<int, string> m_dicObjLay = new Dictionary<int, string>();        //图元ID-图层名
        private List<Hi_DrawCurve> m_lstLine = new List<Hi_DrawCurve>();
        private List<Hi_DrawPolyCurve> m_lstPoly = new List<Hi_DrawPolyCurve>();
        private List<Hi_DrawText> m_lstText = new List<Hi_DrawText>();
        private List<Hi_DrawText> m_lstMText = new List<Hi_DrawText>();
        private List<Hi_DrawHatch> m_lstHatch = new List<Hi_DrawHatch>();
        private List<Hi_DrawDim> m_lstDim = new List<Hi_DrawDim>();

        //打开图纸(路径不带扩展名)
        public static void OpenCstDwy(string strPath)
        {
            // The caller passes the path without an extension, so "C:\a\b" becomes "C:\a\b.dwy".
            m_strFile = strPath + ".dwy";
            m_dicColor.Clear();
        }

        public static Hi_CstDwyInfo LoadCstDwyInfo()
        {
            Hi_CstDwyInfo info = new Hi_CstDwyInfo();
            // This maps layer ID to name and is used only to resolve Entity.Layer below. If an ID
            // appears twice, the later name wins here, but both names go into m_lstLayName.
            Dictionary<int, string> dicLay = new Dictionary<int, string>();
            foreach (object[] row in Query("SELECT ID, Name FROM Layer ORDER BY ID"))
            {
                dicLay[Hi_DbSqlite.Int(row[0])] = (string)row[1];
                info.m_lstLayName.Add((string)row[1]);
            }
            foreach (object[] row in Query("SELECT ObjID, Layer, R, G, B FROM Entity"))
            {
                int nObjID = Hi_DbSqlite.Int(row[0]);
                // An entity whose Layer value has no row in table Layer throws
                // KeyNotFoundException.
                info.m_dicObjLay[nObjID] = dicLay[Hi_DbSqlite.Int(row[1])];
                // FromArgb with three values gives an opaque colour. A component outside 0..255
                // throws ArgumentException.
                m_dicColor[nObjID] = System.Drawing.Color.FromArgb(Hi_DbSqlite.Int(row[2]), Hi_DbSqlite.Int(row[3]), Hi_DbSqlite.Int(row[4]));
            }

            foreach (object[] row in Query("SELECT ObjID, X1, Y1, X2, Y2, CX, CY, Width FROM Line ORDER BY rowid"))
            {
                Hi_DrawCurve dc = new Hi_DrawCurve();
                dc.nObjID = Hi_DbSqlite.Int(row[0]);
                // The drawing is flat, so both ends get elevation 0. A row with a null CX or CY
                // becomes a line; otherwise it becomes an arc.
                dc.Cv = Hi_DbSqlite.Curve(row, 1, 0, 0);
                dc.nWidth = Hi_DbSqlite.Int(row[7]);
                info.m_lstLine.Add(dc);
            }

            Dictionary<int, Hi_DrawPolyCurve> dicPoly = new Dictionary<int, Hi_DrawPolyCurve>();
            // Ordering by ObjID and then No keeps each polyline's segments together and in
            // sequence, so appending them rebuilds the path in order.
            foreach (object[] row in Query("SELECT ObjID, X1, Y1, X2, Y2, CX, CY, WidthS FROM PolySeg ORDER BY ObjID, No"))
            {
                int nObjID = Hi_DbSqlite.Int(row[0]);
                // The first segment of an ObjID creates the polyline. m_lstPoly keeps first-seen
                // order, which follows ascending ObjID.
                if (!dicPoly.ContainsKey(nObjID))
                {
                    Hi_DrawPolyCurve dp = new Hi_DrawPolyCurve();
                    dp.nObjID = nObjID;
                    dp.Pc = new Mi_PolyCurve(new List<Mi_Curve>());
                    dicPoly.Add(nObjID, dp);
                    info.m_lstPoly.Add(dp);
                }
                dicPoly[nObjID].Pc.Curves.Add(Hi_DbSqlite.Curve(row, 1, 0, 0));
                // Each segment adds one width, so dWidthS stays parallel to Pc.Curves.
                dicPoly[nObjID].dWidthS.Add(Hi_DbSqlite.Num(row[7]));
            }

            info.m_lstText = ReadText("Text", false);
            info.m_lstMText = ReadText("MText", true);

            Dictionary<int, Hi_DrawHatch> dicHatch = new Dictionary<int, Hi_DrawHatch>();
            // Hatches are grouped the same way as polylines: the segments of one ObjID become the
            // boundary curves of its area.
            foreach (object[] row in Query("SELECT ObjID, X1, Y1, X2, Y2, CX, CY FROM HatchSeg ORDER BY ObjID, No"))
            {
                int nObjID = Hi_DbSqlite.Int(row[0]);
                if (!dicHatch.ContainsKey(nObjID))
                {
                    Hi_DrawHatch dh = new Hi_DrawHatch();
                    dh.nObjID = nObjID;
                    dh.Area = new Mi_Area(new List<Mi_Curve>());
                    dicHatch.Add(nObjID, dh);
                    info.m_lstHatch.Add(dh);
                }
                dicHatch[nObjID].Area.Curves.Add(Hi_DbSqlite.Curve(row, 1, 0, 0));
            }

            foreach (object[] row in Query("SELECT ObjID, X1, Y1, X2, Y2, LnX, LnY, Value FROM Dim ORDER BY rowid"))
            {
                Hi_DrawDim dd = new Hi_DrawDim();
                dd.nObjID = Hi_DbSqlite.Int(row[0]);
                // Dimension points are planar, with Z set to 0.
                dd.pt1 = ToPt(row[1], row[2]);
                dd.pt2 = ToPt(row[3], row[4]);
                dd.ptLn = ToPt(row[5], row[6]);
                dd.strValue = Hi_DbSqlite.Text(row[7]);
                info.m_lstDim.Add(dd);
            }
            return info;
        }

        public static void CloseCstDwy()
        {
            m_strFile = null;
            m_dicColor.Clear();
        }

        //图元颜色
        public static System.Drawing.Color ReturEntColorByID(int nObjID)
        {
            // An ID not loaded by LoadCstDwyInfo throws KeyNotFoundException.
            return m_dicColor[nObjID];
        }

        public string ReturnLayNameById(int nObjID)
        {
            return m_dicObjLay[nObjID];
        }

        public List<string> ReturnLayNames()
        {
            // Callers get a copy here, while the other Return* methods hand out the stored lists
            // themselves, so changes made by callers to those lists persist.
            return m_lstLayName.ToList();
        }

        public List<Hi_DrawCurve> ReturnLine()
        {
            return m_lstLine;
        }

        public List<Hi_DrawPolyCurve> ReturnPoly()
        {
            return m_lstPoly;
        }

        public List<Hi_DrawText> ReturnText()
        {
            return m_lstText;
        }

        public List<Hi_DrawText> ReturnMText()
        {
            return m_lstMText;
        }

        public List<Hi_DrawHatch> ReturnHatch()
        {
            return m_lstHatch;
        }

        public List<Hi_DrawDim> ReturnDim()
        {
            return m_lstDim;
        }

        //单行文字或多行文字（多行文字各行以换行分隔）
        private static List<Hi_DrawText> ReadText(string strTable, bool bMulti)
        {
            List<Hi_DrawText> lstText = new List<Hi_DrawText>();
            foreach (object[] row in Query("SELECT ObjID, X, Y, Value, Ang, Height, Align, Width FROM " + strTable + " ORDER BY rowid"))
            {
                Hi_DrawText dt = new Hi_DrawText();
                dt.nObjID = Hi_DbSqlite.Int(row[0]);
                dt.TextPt = ToPt(row[1], row[2]);
                string strValue = Hi_DbSqlite.Text(row[3]);
                if (bMulti)
                {
                    // "\r" is removed first so that CRLF and LF split the same way: "A\r\nB" gives
                    // ["A", "B"]. A trailing newline adds a final empty line, and empty text gives
                    // one empty line.
                    dt.strMtValue = strValue.Replace("\r", "").Split('\n').ToList();
                }
                else
                {
                    // Single-line text leaves strMtValue null, and GetMidCenPt counts that as one
                    // line.
                    dt.strValue = strValue;
                }
                dt.dAng = Hi_DbSqlite.Num(row[4]);
                dt.dHeight = Hi_DbSqlite.Num(row[5]);
                dt.wdAlign = Hi_DbSqlite.Int(row[6]);
                dt.dWidth = Hi_DbSqlite.Num(row[7]);
                lstText.Add(dt);
            }
            return lstText;
        }

        private static List<object[]> Query(string strSql)
        {
            return Hi_DbSqlite.Query(m_strFile, strSql);
        }

        private static Mi_XYZ ToPt(object objX, object objY)
        {
            return new Mi_XYZ(Hi_DbSqlite.Num(objX), Hi_DbSqlite.Num(objY), 0);
        }
    }
}
