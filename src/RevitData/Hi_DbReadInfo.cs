namespace RevitData
{
    /// <summary>
    /// Reads a YJK database: OpenDataBase, ReadDataBase or ReadTable, Return*, CloseDataBase.
    /// Each kind of database reads its own tables.
    /// </summary>
    public abstract class Hi_DbReadInfo
    {
        protected string m_strDbPath;               //打开的数据库文件
        protected Hi_DbModelData m_DtlModel;        //读出的模型数据，模型数据库才有
        protected Hi_DbCstSlabData m_DtlRcSlab;     //读出的楼板施工图数据，楼板施工图数据库才有

        //strPath为YJK工程文件，打开其文件夹中的数据库
        public abstract void OpenDataBase(string strPath);

        //读取全部表
        public abstract void ReadDataBase();

        //读取一张表，替换之前读出的
        public abstract void ReadTable(int nTable);

        public void CloseDataBase()
        {
            m_strDbPath = null;
        }

        public Hi_DbModelData ReturnDtlModel()
        {
            return m_DtlModel;
        }

        public Hi_DbCstSlabData ReturnDtlRcSlab()
        {
            return m_DtlRcSlab;
        }
    }
}
