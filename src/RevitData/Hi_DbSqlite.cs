using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;

namespace RevitData
{
    /// <summary>
    /// Reads rows from the SQLite files that replace YJK's data files.
    /// </summary>
    public static class Hi_DbSqlite
    {
        //执行查询，参数依次为@p0、@p1…，返回各行的值
        public static List<object[]> Query(string strPath, string strSql, params object[] args)
        {
            List<object[]> lstRow = new List<object[]>();
            // The native library sees the path as it is, so the separators are made this system's.
            string strFile = strPath.Replace('\\', Path.DirectorySeparatorChar);
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + strFile + ";Read Only=True"))
            {
                conn.Open();
                using (SqliteCommand cmd = new SqliteCommand(strSql, conn))
                {
                    for (int i = 0; i < args.Length; i++)
                    {
                        cmd.Parameters.AddWithValue("@p" + i, args[i]);
                    }
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            object[] vals = new object[reader.FieldCount];
                            reader.GetValues(vals);
                            lstRow.Add(vals);
                        }
                    }
                }
            }
            return lstRow;
        }
    }
}
