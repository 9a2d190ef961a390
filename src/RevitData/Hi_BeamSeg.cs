namespace RevitData
{
    /// <summary>
    /// A beam of a YJK floor.
    /// </summary>
    public class Hi_BeamSeg
    {
        public int Idx;                 //从0开始的编号

        public Hi_BeamSeg(int nIdx)
        {
            Idx = nIdx;
        }
    }
}
