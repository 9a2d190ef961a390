// Part of the Revit stand-in (stubs/RevitAPI): the discipline namespaces of Autodesk.Revit.DB.
// Structure, Architecture, Mechanical and Electrical hold one small type each only so that the
// namespaces exist for the plug-in's using lines.

namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralType
    {
        NonStructural
    }
}

namespace Autodesk.Revit.DB.Architecture
{
    public partial class Room
    {
    }
}

namespace Autodesk.Revit.DB.Mechanical
{
    public partial class Duct
    {
    }
}

namespace Autodesk.Revit.DB.Electrical
{
    public partial class Wire
    {
    }
}
