namespace RevitData
{
    /// <summary>
    /// A project parameter of the model database.
    /// </summary>
    public class Mdl_ProjectPara
    {
        public int ID;
        public string ParaVal;
    }
}
