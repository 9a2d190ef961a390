/*
 * Reads four tables of a model database into the lists of m_DtlModel. OpenDataBase only stores the
 * database path derived from the project file; each ReadTable call then queries through
 * Hi_DbSqlite.Query, which opens and closes its own read-only connection, so the path must be set
 * first. ReadDataBase reads tables 0, 1, 2 and 26 in turn, and no table's read depends on
 * another's.
 */
using System;
using System.Globalization;
using RevitTool;

namespace RevitData
{
    /// <summary>
    /// Reads the model database (model.db in the YJK project folder), table by table:
    /// 0 Floor, 1 StdFlrPara, 2 ProjectPara, 26 Slab.
    /// </summary>
    public class Hi_DbModelReadInfo : Hi_DbReadInfo
    {
        public Hi_DbModelReadInfo()
        {
            m_DtlModel = new Hi_DbModelData();
        }

        //strPath为YJK工程文件，打开其文件夹中的模型数据库
        public override void OpenDataBase(string strPath)
        {
            m_strDbPath = Hi_TFilePath.ReturnFilePath(strPath, EN_FILETYPE.PMData);
        }

        public override void ReadDataBase()
        {
            ReadTable(0);
            ReadTable(1);
            ReadTable(2);
            ReadTable(26);
        }

        // Each read replaces the list it fills; a number with no table here reads nothing.
        public override void ReadTable(int nTable)
        {
            // Any other table number matches no case and leaves every list unchanged.
            switch (nTable)
            {
                case 0:     //楼层
                    m_DtlModel.m_Floor.Clear();
                    // Floors are sorted by No, so list order follows floor number. A null in any
                    // of these columns throws InvalidCastException in Int or Num.
                    foreach (object[] row in Hi_DbSqlite.Query(m_strDbPath, "SELECT No, StdFlrID, LevelB, Height FROM Floor ORDER BY No"))
                    {
                        Mdl_Floor flr = new Mdl_Floor();
                        flr.No = Hi_DbSqlite.Int(row[0]);
                        flr.StdFlrID = Hi_DbSqlite.Int(row[1]);
                        flr.LevelB = Hi_DbSqlite.Num(row[2]);
                        flr.Height = Hi_DbSqlite.Num(row[3]);
                        m_DtlModel.m_Floor.Add(flr);
                    }
                    break;
                case 1:     //标准层参数
                    m_DtlModel.m_StdFlrPara.Clear();
                    // There is no ORDER BY here, so rows come in whatever order SQLite returns
                    // them.
                    foreach (object[] row in Hi_DbSqlite.Query(m_strDbPath, "SELECT StdFlrID, Kind, Paras FROM StdFlrPara"))
                    {
                        Mdl_StdFlrPara para = new Mdl_StdFlrPara();
                        para.nStdFlrID = Hi_DbSqlite.Int(row[0]);
                        para.nKind = Hi_DbSqlite.Int(row[1]);
                        // Paras is narrowed to float, which keeps only about seven significant
                        // digits, and a null Paras throws InvalidCastException.
                        para.dParas = Convert.ToSingle(row[2], CultureInfo.InvariantCulture);
                        m_DtlModel.m_StdFlrPara.Add(para);
                    }
                    break;
                case 2:     //工程参数
                    m_DtlModel.m_ProjectPara.Clear();
                    foreach (object[] row in Hi_DbSqlite.Query(m_strDbPath, "SELECT ID, ParaVal FROM ProjectPara"))
                    {
                        Mdl_ProjectPara para = new Mdl_ProjectPara();
                        para.ID = Hi_DbSqlite.Int(row[0]);
                        // ParaVal is kept as text, and a null value becomes "".
                        para.ParaVal = Hi_DbSqlite.Text(row[1]);
                        m_DtlModel.m_ProjectPara.Add(para);
                    }
                    break;
                case 26:    //楼板
                    m_DtlModel.m_Slab.Clear();
                    foreach (object[] row in Hi_DbSqlite.Query(m_strDbPath, "SELECT ID, StdFlrID, VertexX, VertexY FROM Slab ORDER BY ID"))
                    {
                        Mdl_Slab slab = new Mdl_Slab();
                        slab.ID = Hi_DbSqlite.Int(row[0]);
                        slab.StdFlrID = Hi_DbSqlite.Int(row[1]);
                        // Vertex coordinates stay as the stored strings and are not parsed here.
                        slab.VertexX = Hi_DbSqlite.Text(row[2]);
                        slab.VertexY = Hi_DbSqlite.Text(row[3]);
                        m_DtlModel.m_Slab.Add(slab);
                    }
                    break;
            }
        }
    }
}
