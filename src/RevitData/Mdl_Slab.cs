namespace RevitData
{
    /// <summary>
    /// A slab of the model database; its vertices are comma-separated lists.
    /// </summary>
    public class Mdl_Slab
    {
        public int ID;
        public int StdFlrID;            //标准层ID
        public string VertexX;
        public string VertexY;
    }
}
