namespace RevitData
{
    /// <summary>
    /// A brace of a YJK floor.
    /// </summary>
    public class Hi_BraceSeg
    {
        public int Idx;                 //从0开始的编号

        public Hi_BraceSeg(int nIdx)
        {
            Idx = nIdx;
        }
    }
}
