// Stand-in for the licence server that the plug-in asks before a licensed command runs.
// No licence server can be reached here, so every request is refused.
namespace LicenseServer
{
    public static class LicenseClient
    {
        /// <summary>
        /// Asks the licence server whether the product is licensed for this model. Always refuses.
        /// </summary>
        public static bool Verify(string strProduct, string strModelPath)
        {
            return false;
        }
    }
}
