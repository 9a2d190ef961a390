/*
 * Reads a project's floors from its SQLite project file and, on request, fills them with beams,
 * columns, braces and walls. BdrProjectInfo builds the project with its floors ordered by No.
 * LoadFloorInfoAll then clears each floor and refills it table by table through LoadMember, which
 * matches each row to a floor by floor number. BdrProjectInfo also sets the static m_strPrjPath,
 * which is shared by all instances, so the path from the latest call is the one kept. A missing
 * file gives a project with no floors, or floors with no members.
 */
using System.Collections.Generic;
using System.IO;
using RevitGeo;

namespace RevitData
{
    /// <summary>
    /// A YJK project: its floors (table Floor) with their members (tables Beam, Column, Brace,
    /// Wall), read from the project file.
    /// </summary>
    public class Hi_BuildProject
    {
        //当前工程文件，前处理数据随之读取
        public static string m_strPrjPath = "";
        private List<Hi_BuildFloor> m_lstFloor = new List<Hi_BuildFloor>();
        private string m_strPath = "";

        //读取工程的楼层；各层构件由LoadFloorInfoAll读取，bLoadAll不再使用
        public static Hi_BuildProject BdrProjectInfo(string strPath, bool bLoadAll)
        {
            Hi_BuildProject project = new Hi_BuildProject();
            m_strPrjPath = strPath;
            project.m_strPath = strPath;
            // When the file is missing, the project comes back with FloorNum() of 0, but its path
            // is still stored.
            if (File.Exists(strPath))
            {
                foreach (object[] row in Hi_DbSqlite.Query(strPath, "SELECT No, LevelBottom, LevelTop FROM Floor ORDER BY No"))
                {
                    project.m_lstFloor.Add(new Hi_BuildFloor(Hi_DbSqlite.Int(row[0]), Hi_DbSqlite.Num(row[1]), Hi_DbSqlite.Num(row[2])));
                }
            }
            return project;
        }

        public int FloorNum()
        {
            return m_lstFloor.Count;
        }

        //读取各层的梁、柱、支撑和墙，坐标为毫米
        public void LoadFloorInfoAll()
        {
            foreach (Hi_BuildFloor flr in m_lstFloor)
            {
                // Clearing comes before the file check, so a missing file also resets the floors'
                // members.
                flr.ClearMember();
            }
            if (!File.Exists(m_strPath))
            {
                return;
            }
            LoadMember("Beam", true);
            LoadMember("Column", false);
            LoadMember("Brace", false);
            LoadMember("Wall", true);
        }

        //表中每行一根构件：FloorNo, Idx, X1, Y1, Z1, X2, Y2, Z2，可为圆弧的再有圆心XC, YC（其他表读作NULL）
        private void LoadMember(string strTable, bool bArc)
        {
            // Z1 and Z2 come before the plan coordinates so that Hi_DbSqlite.Curve can read X1..YC
            // from index 4. Tables without arcs pad two NULLs, and the DBNull centre makes Curve
            // build a straight line.
            string strSql = "SELECT FloorNo, Idx, Z1, Z2, X1, Y1, X2, Y2, " + (bArc ? "XC, YC" : "NULL, NULL") + " FROM " + strTable + " ORDER BY FloorNo, Idx";
            foreach (object[] row in Hi_DbSqlite.Query(m_strPath, strSql))
            {
                // This is a linear search for each row. Rows whose FloorNo matches no floor read
                // by BdrProjectInfo are skipped.
                Hi_BuildFloor flr = m_lstFloor.Find(f => f.m_nNo == Hi_DbSqlite.Int(row[0]));
                if (flr == null)
                {
                    continue;
                }
                Mi_Curve cv = Hi_DbSqlite.Curve(row, 4, Hi_DbSqlite.Num(row[2]), Hi_DbSqlite.Num(row[3]));
                flr.AddMember(strTable, Hi_DbSqlite.Int(row[1]), cv);
            }
        }

        //nIdx从0开始
        public Hi_BuildFloor FindBuildFloorByIdx(int nIdx)
        {
            // The index is the position in the list, which is ordered by floor No; it is not the
            // floor number. An index outside 0..FloorNum()-1 throws ArgumentOutOfRangeException.
            return m_lstFloor[nIdx];
        }
    }
}
