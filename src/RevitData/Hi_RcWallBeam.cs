using System;

namespace RevitData
{
    /// <summary>
    /// The reinforcement of one wall beam.
    /// </summary>
    public class Hi_RcWallBeam
    {
        public string FormatLabel(EnumRcWallBeamLabel nLabel)
        {
            throw new NotImplementedException("#7");
        }
    }
}
