namespace RevitData
{
    /// <summary>
    /// A floor of the model database.
    /// </summary>
    public class Mdl_Floor
    {
        public int No;                  //楼层号(从1开始)
        public int StdFlrID;            //标准层ID
        public double LevelB;           //底标高(mm)
        public double Height;           //层高(mm)
    }
}
