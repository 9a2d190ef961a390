namespace RevitData
{
    /// <summary>
    /// Reads the slab construction-drawing database.
    /// </summary>
    public class Hi_DbCstSlabReadInfo : Hi_DbReadInfo
    {
    }
}
