// Part of the Revit stand-in (stubs/RevitAPI): the discipline namespaces of Autodesk.Revit.DB.
// Structure, Architecture, Mechanical and Electrical hold one small type each only so that the
// namespaces exist for the plug-in's using lines.

namespace Autodesk.Revit.DB.Structure
{
    // Exists only so that the namespace exists.
    public enum StructuralType
    {
        NonStructural
    }
}

namespace Autodesk.Revit.DB.Architecture
{
    // Exists only so that the namespace exists.
    public partial class Room
    {
    }
}

namespace Autodesk.Revit.DB.Mechanical
{
    // Exists only so that the namespace exists.
    public partial class Duct
    {
    }
}

namespace Autodesk.Revit.DB.Electrical
{
    // Exists only so that the namespace exists.
    public partial class Wire
    {
    }
}
