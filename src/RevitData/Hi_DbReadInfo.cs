using System;

namespace RevitData
{
    /// <summary>
    /// Reads a YJK database: OpenDataBase, ReadDataBase or ReadTable, Return*, CloseDataBase.
    /// </summary>
    public class Hi_DbReadInfo
    {
        protected string m_strDbPath;               //打开的数据库文件
        protected Hi_DbModelData m_DtlModel;        //读出的模型数据，模型数据库才有

        public virtual void OpenDataBase(string strPath)
        {
            throw new NotImplementedException("#7");
        }

        public virtual void ReadDataBase()
        {
            throw new NotImplementedException("#7");
        }

        public virtual void ReadTable(int nTable)
        {
            throw new NotImplementedException("#7");
        }

        public virtual void CloseDataBase()
        {
            m_strDbPath = null;
        }

        public virtual Hi_DbModelData ReturnDtlModel()
        {
            return m_DtlModel;
        }

        public virtual Hi_DbCstSlabData ReturnDtlRcSlab()
        {
            throw new NotImplementedException("#7");
        }
    }
}
