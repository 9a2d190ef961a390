using System;
using System.Collections.Generic;
using System.IO;

namespace RevitData
{
    /// <summary>
    /// A YJK project: its floors with their members, read from the project file (table Floor).
    /// </summary>
    public class Hi_BuildProject
    {
        //当前工程文件，前处理数据随之读取
        public static string m_strPrjPath = "";
        private List<Hi_BuildFloor> m_lstFloor = new List<Hi_BuildFloor>();

        //读取工程的楼层，bLoadAll为true时同时读取各层构件
        public static Hi_BuildProject BdrProjectInfo(string strPath, bool bLoadAll)
        {
            Hi_BuildProject project = new Hi_BuildProject();
            m_strPrjPath = strPath;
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

        public void LoadFloorInfoAll()
        {
            throw new NotImplementedException("#6");
        }

        //nIdx从0开始
        public Hi_BuildFloor FindBuildFloorByIdx(int nIdx)
        {
            return m_lstFloor[nIdx];
        }
    }
}
