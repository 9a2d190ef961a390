namespace RevitData
{
    /// <summary>
    /// A wall beam found by geometry (a row of table WallBeam); its reinforcement is record
    /// RcWallBeamIdx().
    /// </summary>
    public class Hi_WallBeam
    {
        internal int m_nRcIdx;

        public int RcWallBeamIdx()
        {
            return m_nRcIdx;
        }
    }
}
