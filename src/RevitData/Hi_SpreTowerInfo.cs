using System;
using System.Collections.Generic;
using System.IO;

namespace RevitData
{
    /// <summary>
    /// The pre-processing attributes of the whole tower, read per floor (rows of kind Tower in
    /// spre.db).
    /// </summary>
    public class Hi_SpreTowerInfo
    {
        //各层（楼层号从1开始）的属性
        private Dictionary<int, Dictionary<string, string>> m_dicFloor = new Dictionary<int, Dictionary<string, string>>();
        private Dictionary<string, string> m_dicCur = new Dictionary<string, string>();

        public static Hi_SpreTowerInfo LoadSpreTowerInfo()
        {
            Hi_SpreTowerInfo tower = new Hi_SpreTowerInfo();
            string strFile = Hi_LoadSpre.ReturnSpreFile();
            if (!File.Exists(strFile))
            {
                return tower;
            }
            string strSql = "SELECT FloorNo, Name, Value FROM SpreValue WHERE Kind = @p0";
            foreach (object[] row in Hi_DbSqlite.Query(strFile, strSql, "Tower"))
            {
                int nFlrNo = Convert.ToInt32(row[0]);
                if (!tower.m_dicFloor.ContainsKey(nFlrNo))
                {
                    tower.m_dicFloor[nFlrNo] = new Dictionary<string, string>();
                }
                tower.m_dicFloor[nFlrNo][(string)row[1]] = row[2] is DBNull ? "" : Convert.ToString(row[2], System.Globalization.CultureInfo.InvariantCulture);
            }
            return tower;
        }

        //nFlrIdx从0开始
        public void LoadFloorInfo(int nFlrIdx)
        {
            if (!m_dicFloor.TryGetValue(nFlrIdx + 1, out m_dicCur))
            {
                m_dicCur = new Dictionary<string, string>();
            }
        }

        //板混凝土等级
        public int SlabConcreteGrade()
        {
            return Hi_SpreValue.Int(m_dicCur, "SlabConcreteGrade");
        }
    }
}
