using System;

namespace RevitData
{
    /// <summary>
    /// A wall body found by geometry; its reinforcement is record RcWallBodyIdx().
    /// </summary>
    public class Hi_WallBody
    {
        public int RcWallBodyIdx()
        {
            throw new NotImplementedException("#7");
        }
    }
}
