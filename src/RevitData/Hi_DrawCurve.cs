using RevitGeo;

namespace RevitData
{
    /// <summary>
    /// A line or arc of a drawing.
    /// </summary>
    public class Hi_DrawCurve
    {
        public int nObjID;              //图元ID
        public Mi_Curve Cv;
        public int nWidth;              //线宽
    }
}
