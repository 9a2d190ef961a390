/*
 * Reads one floor's reinforcement rows from rc.db and pairs each member's plan geometry with its
 * reinforcement, so callers can look members up by geometry. LoadRcBeamData fills the beam spans
 * grouped into continuous beams. LoadRcWallData fills wall bodies, wall beams and edge members,
 * then calls LoadColSpan for the columns and boundary columns. Every query goes through Rows,
 * which restricts it to this floor's number. Geometry lookups take the nearest match within
 * Hi_LoadRcData.TOLERANCE, while Return* looks a record up by index and gives null for an unknown
 * one. Each load clears what it fills, so repeating it replaces its results.
 */
using System.Collections.Generic;
using RevitGeo;

namespace RevitData
{
    /// <summary>
    /// The reinforcement results of one floor (rows of rc.db with its FloorNo). Members are found
    /// by plan geometry within Hi_LoadRcData.TOLERANCE, the nearest of several.
    /// </summary>
    public class Hi_LoadFlrRcData
    {
        private string m_strDb;
        private Hi_BuildFloor m_flr;
        internal List<Hi_ColSpan> m_lstColumn = new List<Hi_ColSpan>();        //柱
        private List<Hi_ColSpan> m_lstBkz = new List<Hi_ColSpan>();             //边框柱
        private List<KeyValuePair<Mi_Curve, Hi_BeamSpan>> m_lstBeamSpan = new List<KeyValuePair<Mi_Curve, Hi_BeamSpan>>();
        private List<KeyValuePair<Mi_Curve, Hi_WallBody>> m_lstWallBody = new List<KeyValuePair<Mi_Curve, Hi_WallBody>>();
        private Dictionary<int, Hi_RcWallBody> m_dicRcWallBody = new Dictionary<int, Hi_RcWallBody>();
        private List<KeyValuePair<Mi_Curve, Hi_WallBeam>> m_lstWallBeam = new List<KeyValuePair<Mi_Curve, Hi_WallBeam>>();
        private Dictionary<int, Hi_RcWallBeam> m_dicRcWallBeam = new Dictionary<int, Hi_RcWallBeam>();
        private Dictionary<int, Hi_RcEdgeM> m_dicRcEdgeM = new Dictionary<int, Hi_RcEdgeM>();
        private List<Hi_CntEdgeM> m_lstCntEdgeM = new List<Hi_CntEdgeM>();

        /// <summary>
        /// These columns are read in this order and become the keys of Hi_ColSpan.m_dicText.
        /// Hi_ColSpan's accessors look up the same names, so a name changed here must change there
        /// too.
        /// </summary>
        private static readonly string[] m_astrColumn = { "Name", "B", "H", "MainBarCorner", "MainBarB", "MainBarH", "HoopNumB", "HoopNumH", "HoopBar" };
        /// <summary>
        /// These are the columns of table RcWallBody, stored under these names as keys of
        /// Hi_RcWallBody.m_dicText.
        /// </summary>
        private static readonly string[] m_astrWallBody = { "Name", "HoriBar", "HoriBarOS", "HoriBarIS", "HoriBarIn", "VertBar", "VertBarOS", "VertBarIS", "VertBarIn", "TieBarSpec", "TieBarType", "NumRow" };
        //按ENUM_RCBEAMLABEL、EnumRcWallBeamLabel顺序
        private const string BEAM_LABEL = "BottomBar, LeftBar, RightBar, TopBar, Stirrup, WaistBar, WaistTieBar, Section, HeightDiff, Name";
        /// <summary>
        /// The labels are stored by position after Idx, so in Hi_RcWallBeam.m_lstLabel index 0 is
        /// BottomBar and index 8 is Name.
        /// </summary>
        private const string WALLBEAM_LABEL = "BottomBar, TopBar, Stirrup, WaistBar, DiagBar, DiagStirrup, Section, HeightDiff, Name";
        /// <summary>
        /// Hi_DbSqlite.Curve consumes these six columns in this order from its start index.
        /// </summary>
        private const string GEO = "X1, Y1, X2, Y2, XC, YC";

        internal Hi_LoadFlrRcData(string strDb, Hi_BuildFloor flr)
        {
            m_strDb = strDb;
            m_flr = flr;
        }

        public Hi_BuildFloor LoadFloorInfo()
        {
            return m_flr;
        }

        //柱和边框柱（表ColSpan，BKZ为1的是边框柱）
        internal void LoadColSpan()
        {
            m_lstColumn.Clear();
            m_lstBkz.Clear();
            // The row layout is BKZ at 0, X at 1, Y at 2, then the m_astrColumn texts from index
            // 3.
            foreach (object[] row in Rows("ColSpan", "BKZ, X, Y, " + string.Join(", ", m_astrColumn)))
            {
                Hi_ColSpan col = new Hi_ColSpan();
                col.m_dX = Hi_DbSqlite.Num(row[1]);
                col.m_dY = Hi_DbSqlite.Num(row[2]);
                for (int i = 0; i < m_astrColumn.Length; i++)
                {
                    col.m_dicText[m_astrColumn[i]] = Hi_DbSqlite.Text(row[3 + i]);
                }
                (Hi_DbSqlite.Int(row[0]) == 1 ? m_lstBkz : m_lstColumn).Add(col);
            }
        }

        //梁跨（表BeamSpan），同一BeamNo的跨组成连续梁；几何总是读取，bGeo不再使用
        public void LoadRcBeamData(bool bGeo)
        {
            m_lstBeamSpan.Clear();
            Dictionary<int, Hi_CntBeam> dicCnt = new Dictionary<int, Hi_CntBeam>();
            // Ordering by BeamNo and then SpanNo appends spans to each continuous beam in span
            // order. The row layout is BeamNo at 0, Z1 and Z2 at 1–2, GEO at 3–8, and the labels
            // from 9.
            foreach (object[] row in Rows("BeamSpan", "BeamNo, Z1, Z2, " + GEO + ", " + BEAM_LABEL, "BeamNo, SpanNo"))
            {
                Hi_BeamSpan span = new Hi_BeamSpan();
                int nBeamNo = Hi_DbSqlite.Int(row[0]);
                // The first span of a BeamNo creates its Hi_CntBeam, and later spans share it. For
                // example, three rows with BeamNo 5 give one beam whose NumSpan() is 3.
                if (!dicCnt.ContainsKey(nBeamNo))
                {
                    dicCnt[nBeamNo] = new Hi_CntBeam();
                }
                span.CntBeam = dicCnt[nBeamNo];
                span.CntBeam.m_lstSpan.Add(span);
                Mi_Curve cv = Hi_DbSqlite.Curve(row, 3, Hi_DbSqlite.Num(row[1]), Hi_DbSqlite.Num(row[2]));
                for (int i = 9; i < row.Length; i++)
                {
                    span.m_lstLabel.Add(Hi_DbSqlite.Text(row[i]));
                }
                m_lstBeamSpan.Add(new KeyValuePair<Mi_Curve, Hi_BeamSpan>(cv, span));
            }
        }

        //墙身、墙梁、边缘构件和边框柱
        public void LoadRcWallData()
        {
            m_lstWallBody.Clear();
            m_dicRcWallBody.Clear();
            m_lstWallBeam.Clear();
            m_dicRcWallBeam.Clear();
            m_dicRcEdgeM.Clear();
            m_lstCntEdgeM.Clear();
            // The wall tables carry no elevation, so wall geometry and edge-member anchors are all
            // placed at the floor's bottom level.
            double dZ = m_flr.FloorInfo().LevelBottom;
            foreach (object[] row in Rows("WallBody", "RcIdx, " + GEO))
            {
                Hi_WallBody body = new Hi_WallBody();
                body.m_nRcIdx = Hi_DbSqlite.Int(row[0]);
                // Curve starts at index 1 because RcIdx takes column 0.
                m_lstWallBody.Add(new KeyValuePair<Mi_Curve, Hi_WallBody>(Hi_DbSqlite.Curve(row, 1, dZ, dZ), body));
            }
            foreach (object[] row in Rows("RcWallBody", "Idx, " + string.Join(", ", m_astrWallBody)))
            {
                Hi_RcWallBody rc = new Hi_RcWallBody();
                for (int i = 0; i < m_astrWallBody.Length; i++)
                {
                    rc.m_dicText[m_astrWallBody[i]] = Hi_DbSqlite.Text(row[1 + i]);
                }
                // If an Idx appears twice, the later row replaces the earlier record.
                m_dicRcWallBody[Hi_DbSqlite.Int(row[0])] = rc;
            }
            foreach (object[] row in Rows("WallBeam", "RcIdx, " + GEO))
            {
                Hi_WallBeam beam = new Hi_WallBeam();
                beam.m_nRcIdx = Hi_DbSqlite.Int(row[0]);
                m_lstWallBeam.Add(new KeyValuePair<Mi_Curve, Hi_WallBeam>(Hi_DbSqlite.Curve(row, 1, dZ, dZ), beam));
            }
            foreach (object[] row in Rows("RcWallBeam", "Idx, " + WALLBEAM_LABEL))
            {
                Hi_RcWallBeam rc = new Hi_RcWallBeam();
                // The loop starts at 1 to skip Idx, so labels follow WALLBEAM_LABEL order.
                for (int i = 1; i < row.Length; i++)
                {
                    rc.m_lstLabel.Add(Hi_DbSqlite.Text(row[i]));
                }
                m_dicRcWallBeam[Hi_DbSqlite.Int(row[0])] = rc;
            }
            // Records are read before the placements so that each CntEdgeM row can be attached to
            // its record's m_lstCnt.
            foreach (object[] row in Rows("RcEdgeM", "Idx, Name, MainBar, HoopBar"))
            {
                Hi_RcEdgeM rc = new Hi_RcEdgeM();
                rc.m_strName = Hi_DbSqlite.Text(row[1]);
                rc.m_strMainBar = Hi_DbSqlite.Text(row[2]);
                rc.m_strHoopBar = Hi_DbSqlite.Text(row[3]);
                m_dicRcEdgeM[Hi_DbSqlite.Int(row[0])] = rc;
            }
            foreach (object[] row in Rows("CntEdgeM", "RcIdx, X, Y"))
            {
                Hi_CntEdgeM cnt = new Hi_CntEdgeM();
                cnt.m_nRcIdx = Hi_DbSqlite.Int(row[0]);
                cnt.m_ptAnchor = new Mi_XYZ(Hi_DbSqlite.Num(row[1]), Hi_DbSqlite.Num(row[2]), dZ);
                m_lstCntEdgeM.Add(cnt);
                Hi_RcEdgeM rc;
                // A placement whose RcIdx has no record stays findable by FindEdgeMemberByGeo but
                // is attached to no record.
                if (m_dicRcEdgeM.TryGetValue(cnt.m_nRcIdx, out rc))
                {
                    rc.m_lstCnt.Add(cnt);
                }
            }
            // Columns are reloaded here, so LoadRcWallData also refreshes m_lstColumn and
            // m_lstBkz.
            LoadColSpan();
        }

        public Hi_BeamSpan FindBeamSpanBySegGeo(Mi_Curve cv)
        {
            return Nearest(m_lstBeamSpan, cv);
        }

        public Hi_WallBody FindWallbodyByGeo(Mi_Curve cv)
        {
            return Nearest(m_lstWallBody, cv);
        }

        public Hi_WallBeam FindWallbeamByGeo(Mi_Curve cv)
        {
            return Nearest(m_lstWallBeam, cv);
        }

        //平面最近的边缘构件定位点
        public Hi_CntEdgeM FindEdgeMemberByGeo(Mi_XYZ pt)
        {
            // The distance is measured in plan, so the anchor's floor-bottom Z does not count.
            return Hi_BuildFloor.Nearest(m_lstCntEdgeM, cnt => cnt.m_ptAnchor.Distance2D(pt), Hi_LoadRcData.TOLERANCE);
        }

        //边框柱
        public Hi_ColSpan FindBKZBySegGeo(Mi_XYZ pt)
        {
            return Nearest(m_lstBkz, pt);
        }

        public Hi_RcWallBody ReturnRcWallBody(int nIdx)
        {
            Hi_RcWallBody rc;
            m_dicRcWallBody.TryGetValue(nIdx, out rc);
            return rc;
        }

        public Hi_RcWallBeam ReturnRcWallBeam(int nIdx)
        {
            Hi_RcWallBeam rc;
            m_dicRcWallBeam.TryGetValue(nIdx, out rc);
            return rc;
        }

        public int NumRcCntEdgeM()
        {
            // This counts records in RcEdgeM, not placements from CntEdgeM.
            return m_dicRcEdgeM.Count;
        }

        public Hi_RcEdgeM ReturnRcCntEdgeM(int nIdx)
        {
            Hi_RcEdgeM rc;
            m_dicRcEdgeM.TryGetValue(nIdx, out rc);
            return rc;
        }

        private List<object[]> Rows(string strTable, string strColumns, string strOrder = "rowid")
        {
            // Every query is filtered to m_flr.m_nNo. The default order, rowid, is the order in
            // which the rows were stored.
            return Hi_LoadRcData.Rows(m_strDb, strTable, strColumns, m_flr.m_nNo, strOrder);
        }

        //平面最近的柱（容差内）
        internal static Hi_ColSpan Nearest(List<Hi_ColSpan> lstCol, Mi_XYZ pt)
        {
            // Only the column's plan position is compared, so the point's Z plays no part.
            return Hi_BuildFloor.Nearest(lstCol, col => pt.Distance2D(new Mi_XYZ(col.m_dX, col.m_dY, 0)), Hi_LoadRcData.TOLERANCE);
        }

        //两端（不论方向）和中点在平面上都在容差内的最近一个
        private static T Nearest<T>(List<KeyValuePair<Mi_Curve, T>> lst, Mi_Curve cv) where T : class
        {
            // The match is made on the stored curve, but only its paired member is returned.
            return Hi_BuildFloor.Nearest(lst, pair => Hi_BuildFloor.CurveDist(cv, pair.Key, false), Hi_LoadRcData.TOLERANCE).Value;
        }
    }
}
