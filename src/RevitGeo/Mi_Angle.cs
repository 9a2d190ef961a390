using System;

namespace RevitGeo
{
    /// <summary>
    /// Angle conversion factors.
    /// </summary>
    public static class Mi_Angle
    {
        public const double ATR = Math.PI / 180.0;   //角度转弧度
        public const double RTA = 180.0 / Math.PI;   //弧度转角度
    }
}
