using RevitGeo;

namespace RevitData
{
    /// <summary>
    /// A hatch of a drawing.
    /// </summary>
    public class Hi_DrawHatch
    {
        public int nObjID;              //图元ID
        public Mi_Area Area;
    }
}
