namespace RevitData
{
    /// <summary>
    /// The bottom and top rebar texts of one slab.
    /// </summary>
    public class RcSlab_BOTTOMCALTYPE
    {
        public int id;                  //板ID
        public string strInfoX;         //板底X向
        public string strInfoY;         //板底Y向
        public string strInfo_TopX;     //板顶X向
        public string strInfo_TopY;     //板顶Y向
    }
}
