using Autodesk.Revit.DB;

namespace RevitTool
{
    /// <summary>
    /// Transactions and the licence check.
    /// </summary>
    public static class Hi_TSystem
    {
        public static Transaction TransStart(Document doc, string strName)
        {
            Transaction trans = new Transaction(doc, strName);
            trans.Start();
            return trans;
        }

        public static void TransEnd(Transaction trans)
        {
            trans.Commit();
        }

        /// <summary>
        /// Asks the licence server whether this model may use the licensed commands.
        /// </summary>
        public static bool IsCorrectLSB(Document doc)
        {
            return LicenseServer.LicenseClient.Verify("RevitTemplete", doc.PathName);
        }
    }
}
