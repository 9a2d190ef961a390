/*
 * Reads the SpreValue rows of spre.db for one floor and one member kind into a map keyed by kind,
 * member number and slot, each entry mapping attribute name to text value. The Return methods look
 * up one member and give that same inner dictionary to a new Spre info object, whose getters parse
 * values from it. QuerySpre finds spre.db from the static project path left by
 * Hi_BuildProject.BdrProjectInfo, so that call must come before any load; without the file, every
 * lookup finds nothing and the Return methods give false.
 */
using System.Collections.Generic;
using System.IO;

namespace RevitData
{
    /// <summary>
    /// The pre-processing attributes of one floor and one member kind, read from spre.db beside
    /// the project last opened with Hi_BuildProject.BdrProjectInfo (table SpreValue).
    /// </summary>
    public class Hi_LoadSpre
    {
        public enum EN_SPREINFOTYPE
        {
            BEAM = 0,
            COLUMN = 1,
            BRACE = 2,
            WALL = 3,
            // The SPRE_* names are the same values under the older names.
            SPRE_BEAM = BEAM,
            SPRE_COLUMN = COLUMN,
            SPRE_BRACE = BRACE,
            SPRE_WALL = WALL
        }

        //键为"类别|构件号|位置"，值为该构件的属性
        private Dictionary<string, Dictionary<string, string>> m_dicMember = new Dictionary<string, Dictionary<string, string>>();

        //nFlrNo从1开始；墙读取墙梁和墙柱
        public static Hi_LoadSpre LoadSpre(int nFlrNo, EN_SPREINFOTYPE type)
        {
            Hi_LoadSpre spre = new Hi_LoadSpre();
            // Both kinds default to Beam, so BEAM and any value not matched below read beam rows.
            string strKind1 = "Beam", strKind2 = "Beam";
            if (type == EN_SPREINFOTYPE.COLUMN)
            {
                strKind1 = strKind2 = "Column";
            }
            else if (type == EN_SPREINFOTYPE.BRACE)
            {
                strKind1 = strKind2 = "Brace";
            }
            else if (type == EN_SPREINFOTYPE.WALL)
            {
                // A wall needs two kinds, so the query matches WallBeam or WallColumn; every other
                // type passes the same kind twice.
                strKind1 = "WallBeam";
                strKind2 = "WallColumn";
            }
            // Each row is one attribute of one member: the Name column becomes the inner key and
            // Value its text.
            foreach (object[] row in QuerySpre("Kind, MdlNo, Slot, Name, Value", "FloorNo = @p0 AND (Kind = @p1 OR Kind = @p2)", nFlrNo, strKind1, strKind2))
            {
                // The key is built from the text of the row values, e.g. Column, 12, 0 gives
                // "Column|12|0", which FindMember rebuilds from its int arguments.
                string strKey = row[0] + "|" + row[1] + "|" + row[2];
                if (!spre.m_dicMember.ContainsKey(strKey))
                {
                    spre.m_dicMember[strKey] = new Dictionary<string, string>();
                }
                // A repeated Name for the same member overwrites the earlier value, so the last
                // row read wins.
                spre.m_dicMember[strKey][(string)row[3]] = Hi_DbSqlite.Text(row[4]);
            }
            return spre;
        }

        //工程文件夹中前处理数据表SpreValue的行，没有spre.db时为空
        internal static List<object[]> QuerySpre(string strColumns, string strWhere, params object[] args)
        {
            // GetDirectoryName drops the file name, so spre.db must sit in the same folder as the
            // project file.
            string strFile = Path.Combine(Path.GetDirectoryName(Hi_DbSqlite.LocalPath(Hi_BuildProject.m_strPrjPath)), "spre.db");
            if (!File.Exists(strFile))
            {
                return new List<object[]>();
            }
            return Hi_DbSqlite.Query(strFile, "SELECT " + strColumns + " FROM SpreValue WHERE " + strWhere, args);
        }

        private Dictionary<string, string> FindMember(string strKind, int nMdlNo, int nSlot)
        {
            Dictionary<string, string> dicValue;
            // TryGetValue leaves dicValue null when the key is absent, which the callers treat as
            // no data.
            m_dicMember.TryGetValue(strKind + "|" + nMdlNo + "|" + nSlot, out dicValue);
            return dicValue;
        }

        public bool ReturnSpreBeamInfoByMdlNo(int nMdlNo, ref Hi_SpreBeamInfo info)
        {
            Dictionary<string, string> dicValue = FindMember("Beam", nMdlNo, 0);
            if (dicValue == null)
            {
                return false;
            }
            // The info object shares this dictionary rather than copying it; on false, the ref
            // argument is left unchanged.
            info = new Hi_SpreBeamInfo();
            info.m_dicValue = dicValue;
            return true;
        }

        public bool ReturnSpreColumnInfoByMdlNo(int nMdlNo, ref Hi_SpreColumnInfo info)
        {
            Dictionary<string, string> dicValue = FindMember("Column", nMdlNo, 0);
            if (dicValue == null)
            {
                return false;
            }
            info = new Hi_SpreColumnInfo();
            info.m_dicValue = dicValue;
            return true;
        }

        public bool ReturnSpreBraceInfoByMdlNo(int nMdlNo, ref Hi_SpreBraceInfo info)
        {
            Dictionary<string, string> dicValue = FindMember("Brace", nMdlNo, 0);
            if (dicValue == null)
            {
                return false;
            }
            info = new Hi_SpreBraceInfo();
            info.m_dicValue = dicValue;
            return true;
        }

        public bool ReturnSpreWBInfoByMdlNo(int nMdlNo, ref Hi_SpreWallBeamInfo info)
        {
            Dictionary<string, string> dicValue = FindMember("WallBeam", nMdlNo, 0);
            if (dicValue == null)
            {
                return false;
            }
            info = new Hi_SpreWallBeamInfo();
            info.m_dicValue = dicValue;
            return true;
        }

        //墙柱有三个位置（Slot 0-2），没有数据的位置为null
        public bool ReturnSpreWCInfoByMdlNo(int nMdlNo, ref List<Hi_SpreWallColumnInfo> lstInfo)
        {
            lstInfo = new List<Hi_SpreWallColumnInfo>();
            bool bFind = false;
            // The list always holds three entries in slot order; e.g. data only for slot 1 gives
            // [null, info, null] and true.
            for (int iSlot = 0; iSlot < 3; iSlot++)
            {
                Dictionary<string, string> dicValue = FindMember("WallColumn", nMdlNo, iSlot);
                Hi_SpreWallColumnInfo info = null;
                if (dicValue != null)
                {
                    info = new Hi_SpreWallColumnInfo();
                    info.m_dicValue = dicValue;
                    bFind = true;
                }
                lstInfo.Add(info);
            }
            return bFind;
        }
    }
}
