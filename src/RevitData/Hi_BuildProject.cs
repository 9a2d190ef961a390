using System;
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

        //读取工程的楼层，bLoadAll为true时同时读取各层构件
        public static Hi_BuildProject BdrProjectInfo(string strPath, bool bLoadAll)
        {
            Hi_BuildProject project = new Hi_BuildProject();
            m_strPrjPath = strPath;
            project.m_strPath = strPath;
            if (File.Exists(strPath))
            {
                foreach (object[] row in Hi_DbSqlite.Query(strPath, "SELECT No, LevelBottom, LevelTop FROM Floor ORDER BY No"))
                {
                    project.m_lstFloor.Add(new Hi_BuildFloor(Convert.ToInt32(row[0]), Convert.ToDouble(row[1]), Convert.ToDouble(row[2])));
                }
            }
            if (bLoadAll)
            {
                project.LoadFloorInfoAll();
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

        //表中每行一根构件：FloorNo, Idx, X1, Y1, Z1, X2, Y2, Z2，可为圆弧的再有圆心XC, YC
        private void LoadMember(string strTable, bool bArc)
        {
            string strSql = "SELECT FloorNo, Idx, X1, Y1, Z1, X2, Y2, Z2" + (bArc ? ", XC, YC" : "") + " FROM " + strTable + " ORDER BY FloorNo, Idx";
            foreach (object[] row in Hi_DbSqlite.Query(m_strPath, strSql))
            {
                Hi_BuildFloor flr = m_lstFloor.Find(f => f.m_nNo == Convert.ToInt32(row[0]));
                if (flr == null)
                {
                    continue;
                }
                Mi_XYZ pt1 = new Mi_XYZ(Convert.ToDouble(row[2]), Convert.ToDouble(row[3]), Convert.ToDouble(row[4]));
                Mi_XYZ pt2 = new Mi_XYZ(Convert.ToDouble(row[5]), Convert.ToDouble(row[6]), Convert.ToDouble(row[7]));
                Mi_Curve cv;
                if (bArc && !(row[8] is DBNull) && !(row[9] is DBNull))
                {
                    cv = new Mi_Arc(pt1, pt2, new Mi_XYZ(Convert.ToDouble(row[8]), Convert.ToDouble(row[9]), pt1.Z));
                }
                else
                {
                    cv = new Mi_Line(pt1, pt2);
                }
                flr.AddMember(strTable, Convert.ToInt32(row[1]), cv);
            }
        }

        //nIdx从0开始
        public Hi_BuildFloor FindBuildFloorByIdx(int nIdx)
        {
            return m_lstFloor[nIdx];
        }
    }
}
