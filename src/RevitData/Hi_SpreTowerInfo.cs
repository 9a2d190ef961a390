/*
 * Loads every Tower row of spre.db into per-floor maps once; LoadFloorInfo then picks the current
 * floor, whose values the getters read. Getters called before LoadFloorInfo read an empty map and
 * return defaults.
 */
using System.Collections.Generic;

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
            foreach (object[] row in Hi_LoadSpre.QuerySpre("FloorNo, Name, Value", "Kind = @p0", "Tower"))
            {
                int nFlrNo = Hi_DbSqlite.Int(row[0]);
                if (!tower.m_dicFloor.ContainsKey(nFlrNo))
                {
                    tower.m_dicFloor[nFlrNo] = new Dictionary<string, string>();
                }
                // Rows for the same floor and Name overwrite each other, so the last row read
                // wins.
                tower.m_dicFloor[nFlrNo][(string)row[1]] = Hi_DbSqlite.Text(row[2]);
            }
            return tower;
        }

        //nFlrIdx从0开始
        public void LoadFloorInfo(int nFlrIdx)
        {
            // Stored floors start at 1, so index 0 selects floor 1; a floor without rows gets an
            // empty map, and the getters give 0.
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
