using System.Collections.Generic;

namespace RevitData
{
    /// <summary>
    /// The tables read from the slab construction-drawing database.
    /// </summary>
    public class Hi_DbCstSlabData
    {
        public List<RcSlab_BOTTOMCALTYPE> m_RsBOTTOMCALTYPE = new List<RcSlab_BOTTOMCALTYPE>();
    }
}
