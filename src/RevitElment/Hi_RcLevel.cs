namespace RevitElment
{
    /// <summary>
    /// A level of a structural element, its elevation in mm like all RevitElment lengths.
    /// </summary>
    public class Hi_RcLevel
    {
        public double Elevation;        //标高(mm)
    }
}
