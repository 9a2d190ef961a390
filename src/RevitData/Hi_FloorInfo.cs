namespace RevitData
{
    /// <summary>
    /// Elevations of a floor in mm (result of Hi_BuildFloor.FloorInfo).
    /// </summary>
    public class Hi_FloorInfo
    {
        public double LevelTop;         //顶标高
        public double LevelBottom;      //底标高
    }
}
