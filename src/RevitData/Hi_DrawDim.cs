using RevitGeo;

namespace RevitData
{
    /// <summary>
    /// A linear dimension of a drawing: measured from pt1 to pt2, its line through ptLn.
    /// </summary>
    public class Hi_DrawDim
    {
        public int nObjID;              //图元ID
        public Mi_XYZ pt1;
        public Mi_XYZ pt2;
        public Mi_XYZ ptLn;
        public string strValue;         //标注文字
    }
}
