/*
 * Runs one SQL query against a SQLite file through Mono.Data.Sqlite and returns every row as an
 * object array, opening a read-only connection for each call and closing it before returning. The
 * other helpers convert column values with the invariant culture and turn a run of six columns
 * into a line or an arc. The project, drawing and reinforcement readers all share these helpers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Mono.Data.Sqlite;
using RevitGeo;

namespace RevitData
{
    /// <summary>
    /// Reads rows from the SQLite files that replace YJK's data files, and the values of a row.
    /// </summary>
    public static class Hi_DbSqlite
    {
        //执行查询，参数依次为@p0、@p1…，返回各行的值
        public static List<object[]> Query(string strPath, string strSql, params object[] args)
        {
            List<object[]> lstRow = new List<object[]>();
            // All rows are copied into lstRow before the connection is disposed, so callers never
            // hold an open reader.
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + LocalPath(strPath) + ";Read Only=True"))
            {
                conn.Open();
                using (SqliteCommand cmd = new SqliteCommand(strSql, conn))
                {
                    for (int i = 0; i < args.Length; i++)
                    {
                        // Parameters are bound by position: args ("A", 3) bind @p0 to "A" and @p1
                        // to 3.
                        cmd.Parameters.AddWithValue("@p" + i, args[i]);
                    }
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            object[] vals = new object[reader.FieldCount];
                            // GetValues fills the array in column order, and SQL NULL arrives as
                            // DBNull.Value. Text turns that into "", while Num and Int throw on
                            // it.
                            reader.GetValues(vals);
                            lstRow.Add(vals);
                        }
                    }
                }
            }
            return lstRow;
        }

        // The native library sees the path as it is, so the separators are made this system's.
        internal static string LocalPath(string strPath)
        {
            // On Unix "a\b.db" becomes "a/b.db"; on Windows the path is unchanged.
            return strPath.Replace('\\', Path.DirectorySeparatorChar);
        }

        internal static double Num(object obj)
        {
            // A string column is parsed with '.' as the decimal point whatever the system culture;
            // DBNull throws InvalidCastException.
            return Convert.ToDouble(obj, CultureInfo.InvariantCulture);
        }

        internal static int Int(object obj)
        {
            // A floating value is rounded to the nearest integer, with halves going to the even
            // neighbour: 2.5 gives 2 and 3.5 gives 4.
            return Convert.ToInt32(obj, CultureInfo.InvariantCulture);
        }

        //空值为""
        internal static string Text(object obj)
        {
            return obj is DBNull ? "" : Convert.ToString(obj, CultureInfo.InvariantCulture);
        }

        //X1, Y1, X2, Y2, XC, YC从nStart起，两端高程dZ1、dZ2；XC、YC非空时为逆时针圆弧，圆心高程同端点1
        internal static Mi_Curve Curve(object[] row, int nStart, double dZ1, double dZ2)
        {
            Mi_XYZ pt1 = new Mi_XYZ(Num(row[nStart]), Num(row[nStart + 1]), dZ1);
            Mi_XYZ pt2 = new Mi_XYZ(Num(row[nStart + 2]), Num(row[nStart + 3]), dZ2);
            // A null in either centre column is enough to give a straight line.
            if (row[nStart + 4] is DBNull || row[nStart + 5] is DBNull)
            {
                return new Mi_Line(pt1, pt2);
            }
            return new Mi_Arc(pt1, pt2, new Mi_XYZ(Num(row[nStart + 4]), Num(row[nStart + 5]), dZ1));
        }
    }
}
