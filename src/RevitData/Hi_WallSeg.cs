namespace RevitData
{
    /// <summary>
    /// A wall of a YJK floor.
    /// </summary>
    public class Hi_WallSeg
    {
        public int Idx;                 //从0开始的编号

        public Hi_WallSeg(int nIdx)
        {
            Idx = nIdx;
        }
    }
}
