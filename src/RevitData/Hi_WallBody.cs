namespace RevitData
{
    /// <summary>
    /// A wall body found by geometry (a row of table WallBody); its reinforcement is record
    /// RcWallBodyIdx().
    /// </summary>
    public class Hi_WallBody
    {
        internal int m_nRcIdx;

        public int RcWallBodyIdx()
        {
            return m_nRcIdx;
        }
    }
}
