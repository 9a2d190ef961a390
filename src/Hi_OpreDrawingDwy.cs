/*
 * Declares an empty internal class with no state and no behaviour.
 */
using System.Windows.Forms;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitTemplete
{
    class Hi_OpreDrawingDwy
    {
        public Hi_OpreDrawingDwy()
        {
        }
    }
}
