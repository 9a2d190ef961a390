/*
 * Loads reinforcement results floor by floor: LoadRcData creates one Hi_LoadFlrRcData per project
 * floor, all given the same rc.db path, and later calls fill or search those floor objects.
 * LoadRcColumnData must run before FindColSpanByColSegGeo, because the search reads each floor's
 * column list, which LoadColSpan fills.
 */
using System.Collections.Generic;
using System.IO;
using RevitGeo;
using RevitTool;

namespace RevitData
{
    /// <summary>
    /// The reinforcement results of a YJK project, per floor of the project file, read from
    /// 施工图\rc.db in the project folder.
    /// </summary>
    public class Hi_LoadRcData
    {
        internal const double TOLERANCE = 500;          //按几何查找的平面容差(mm)
        private List<Hi_LoadFlrRcData> m_lstFlr = new List<Hi_LoadFlrRcData>();

        public static Hi_LoadRcData LoadRcData(string strYjkPath)
        {
            Hi_LoadRcData data = new Hi_LoadRcData();
            // The folder string is joined directly to rc.db, so every floor object gets the same
            // database path.
            string strDb = Hi_TFilePath.ReturnFilePath(strYjkPath, EN_FILETYPE.JGDWG) + "rc.db";
            Hi_BuildProject project = Hi_BuildProject.BdrProjectInfo(strYjkPath, false);
            for (int i = 0; i < project.FloorNum(); i++)
            {
                // List position equals the project floor index, so FlrRcDataAt(i) matches
                // FindBuildFloorByIdx(i).
                data.m_lstFlr.Add(new Hi_LoadFlrRcData(strDb, project.FindBuildFloorByIdx(i)));
            }
            return data;
        }

        public int FloorNum()
        {
            return m_lstFlr.Count;
        }

        public Hi_LoadFlrRcData FlrRcDataAt(int nIdx)
        {
            // The list is indexed directly, so nIdx outside 0 to FloorNum()-1 throws
            // ArgumentOutOfRangeException.
            return m_lstFlr[nIdx];
        }

        //加载柱配筋, 无结果时返回false
        public bool LoadRcColumnData()
        {
            bool bAny = false;
            foreach (Hi_LoadFlrRcData flr in m_lstFlr)
            {
                flr.LoadColSpan();
                // Using |= rather than || keeps LoadColSpan running on every floor, even after one
                // floor has columns.
                bAny |= flr.m_lstColumn.Count > 0;
            }
            return bAny;
        }

        //高程所在楼层中平面最近的柱（容差内），没有时为null
        public Hi_ColSpan FindColSpanByColSegGeo(Mi_XYZ pt)
        {
            foreach (Hi_LoadFlrRcData flr in m_lstFlr)
            {
                Hi_FloorInfo info = flr.LoadFloorInfo().FloorInfo();
                // Both ends are inclusive and the first matching floor wins: with floors spanning
                // 0–3000 and 3000–6000, Z = 3000 searches only the first floor.
                if (pt.Z >= info.LevelBottom && pt.Z <= info.LevelTop)
                {
                    return Hi_LoadFlrRcData.Nearest(flr.m_lstColumn, pt);
                }
            }
            return null;
        }

        //读表中一层的行，按strOrder排序；没有数据库或表时为空
        internal static List<object[]> Rows(string strDb, string strTable, string strColumns, int nFlrNo, string strOrder)
        {
            // Checking sqlite_master first makes a missing table yield an empty list without
            // running the floor query.
            if (!File.Exists(Hi_DbSqlite.LocalPath(strDb))
                || Hi_DbSqlite.Query(strDb, "SELECT name FROM sqlite_master WHERE type = 'table' AND name = @p0", strTable).Count == 0)
            {
                return new List<object[]>();
            }
            return Hi_DbSqlite.Query(strDb, "SELECT " + strColumns + " FROM " + strTable + " WHERE FloorNo = @p0 ORDER BY " + strOrder, nFlrNo);
        }
    }
}
