/*
 * Reads the bottom and top rebar texts of each slab from the slab construction-drawing database
 * into m_DtlRcSlab. OpenDataBase only resolves the database path from the project file.
 * ReadDataBase or ReadTable(2) then refills the BOTTOMCALTYPE list, replacing earlier rows, and
 * any other table number reads nothing.
 */
using RevitTool;

namespace RevitData
{
    /// <summary>
    /// Reads the slab construction-drawing database (施工图\slab.db in the YJK project folder):
    /// table 2 BOTTOMCALTYPE, the bottom and top rebar texts of each slab.
    /// </summary>
    public class Hi_DbCstSlabReadInfo : Hi_DbReadInfo
    {
        public Hi_DbCstSlabReadInfo()
        {
            m_DtlRcSlab = new Hi_DbCstSlabData();
        }

        public override void OpenDataBase(string strPath)
        {
            m_strDbPath = Hi_TFilePath.ReturnFilePath(strPath, EN_FILETYPE.CSLData);
        }

        public override void ReadDataBase()
        {
            ReadTable(2);
        }

        public override void ReadTable(int nTable)
        {
            if (nTable != 2)
            {
                return;
            }
            m_DtlRcSlab.m_RsBOTTOMCALTYPE.Clear();
            // Rows come in id order, and a null text becomes "" through Hi_DbSqlite.Text.
            foreach (object[] row in Hi_DbSqlite.Query(m_strDbPath, "SELECT id, strInfoX, strInfoY, strInfo_TopX, strInfo_TopY FROM BOTTOMCALTYPE ORDER BY id"))
            {
                RcSlab_BOTTOMCALTYPE slab = new RcSlab_BOTTOMCALTYPE();
                slab.id = Hi_DbSqlite.Int(row[0]);
                slab.strInfoX = Hi_DbSqlite.Text(row[1]);
                slab.strInfoY = Hi_DbSqlite.Text(row[2]);
                slab.strInfo_TopX = Hi_DbSqlite.Text(row[3]);
                slab.strInfo_TopY = Hi_DbSqlite.Text(row[4]);
                m_DtlRcSlab.m_RsBOTTOMCALTYPE.Add(slab);
            }
        }
    }
}
