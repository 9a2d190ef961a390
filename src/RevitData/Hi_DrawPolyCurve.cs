using System.Collections.Generic;
using RevitGeo;

namespace RevitData
{
    /// <summary>
    /// A polyline of a drawing.
    /// </summary>
    public class Hi_DrawPolyCurve
    {
        public int nObjID;              //图元ID
        public Mi_PolyCurve Pc;
        public List<double> dWidthS = new List<double>();   //各段线宽
    }
}
