namespace RevitData
{
    /// <summary>
    /// Reads the model database.
    /// </summary>
    public class Hi_DbModelReadInfo : Hi_DbReadInfo
    {
    }
}
