using System.Collections.Generic;

namespace RevitData
{
    /// <summary>
    /// The tables read from the model database.
    /// </summary>
    public class Hi_DbModelData
    {
        /// <summary>
        /// Empty until Hi_DbModelReadInfo reads the table; each read replaces the whole list.
        /// </summary>
        public List<Mdl_Floor> m_Floor = new List<Mdl_Floor>();                     //楼层
        public List<Mdl_ProjectPara> m_ProjectPara = new List<Mdl_ProjectPara>();   //工程参数
        public List<Mdl_StdFlrPara> m_StdFlrPara = new List<Mdl_StdFlrPara>();      //标准层参数
        public List<Mdl_Slab> m_Slab = new List<Mdl_Slab>();                        //楼板
    }
}
