using System;

namespace RevitData
{
    /// <summary>
    /// Reads a YJK database: OpenDataBase, ReadDataBase or ReadTable, Return*, CloseDataBase.
    /// </summary>
    public class Hi_DbReadInfo
    {
        public virtual void OpenDataBase(string strPath)
        {
            throw new NotImplementedException("#5");
        }

        public virtual void ReadDataBase()
        {
            throw new NotImplementedException("#7");
        }

        public virtual void ReadTable(int nTable)
        {
            throw new NotImplementedException("#5");
        }

        public virtual void CloseDataBase()
        {
            throw new NotImplementedException("#5");
        }

        public virtual Hi_DbModelData ReturnDtlModel()
        {
            throw new NotImplementedException("#5");
        }

        public virtual Hi_DbCstSlabData ReturnDtlRcSlab()
        {
            throw new NotImplementedException("#7");
        }
    }
}
