namespace RevitData
{
    /// <summary>
    /// A standard-floor parameter of the model database; nKind tells which.
    /// </summary>
    public class Mdl_StdFlrPara
    {
        public int nStdFlrID;           //标准层ID
        public int nKind;               //参数种类
        public float dParas;            //参数值
    }
}
