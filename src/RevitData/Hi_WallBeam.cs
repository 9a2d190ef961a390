using System;

namespace RevitData
{
    /// <summary>
    /// A wall beam found by geometry; its reinforcement is record RcWallBeamIdx().
    /// </summary>
    public class Hi_WallBeam
    {
        public int RcWallBeamIdx()
        {
            throw new NotImplementedException("#7");
        }
    }
}
