namespace RevitData
{
    /// <summary>
    /// A column of a YJK floor.
    /// </summary>
    public class Hi_ColumnSeg
    {
        public int Idx;                 //从0开始的编号

        public Hi_ColumnSeg(int nIdx)
        {
            Idx = nIdx;
        }
    }
}
