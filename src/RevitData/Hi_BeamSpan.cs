using System;

namespace RevitData
{
    /// <summary>
    /// The reinforcement of one beam span.
    /// </summary>
    public class Hi_BeamSpan
    {
        public Hi_CntBeam CntBeam;          //所在的连续梁

        public string FormatLabelModify(ENUM_RCBEAMLABEL nLabel)
        {
            throw new NotImplementedException("#7");
        }
    }
}
