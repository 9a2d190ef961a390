// Part of the Revit stand-in (stubs/RevitAPI): the discipline namespaces of Autodesk.Revit.DB.
// Architecture, Mechanical and Electrical hold one small type each only so that the namespaces
// exist for the plug-in's using lines.

namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralType
    {
        NonStructural = 0,
        Beam = 1,
        Brace = 2,
        Column = 3,
        Footing = 4,
        UnknownFraming = 5
    }
}

namespace Autodesk.Revit.DB.Architecture
{
    // Exists only so that the namespace exists.
    public partial class Room : Autodesk.Revit.DB.Element
    {
        internal Room(Autodesk.Revit.DB.Document doc) : base(doc)
        {
        }
    }
}

namespace Autodesk.Revit.DB.Mechanical
{
    // Exists only so that the namespace exists.
    public partial class Duct : Autodesk.Revit.DB.Element
    {
        internal Duct(Autodesk.Revit.DB.Document doc) : base(doc)
        {
        }
    }
}

namespace Autodesk.Revit.DB.Electrical
{
    // Exists only so that the namespace exists.
    public partial class Wire : Autodesk.Revit.DB.Element
    {
        internal Wire(Autodesk.Revit.DB.Document doc) : base(doc)
        {
        }
    }
}
