// Part of the Revit stand-in (stubs/RevitAPI): elements of Autodesk.Revit.DB.
// Elements are plain in-memory objects; every change goes through Document.Modify, which
// refuses it outside a transaction.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class ElementId
    {
        private readonly int m_nValue;

        public ElementId(int id)
        {
            m_nValue = id;
        }

        public ElementId(BuiltInCategory id)
        {
            m_nValue = (int)id;
        }

        public static ElementId InvalidElementId
        {
            get { return new ElementId(-1); }
        }

        public int IntegerValue
        {
            get { return m_nValue; }
        }

        public override bool Equals(object obj)
        {
            ElementId other = obj as ElementId;
            return other != null && other.m_nValue == m_nValue;
        }

        public override int GetHashCode()
        {
            return m_nValue;
        }

        public static bool operator ==(ElementId left, ElementId right)
        {
            if (ReferenceEquals(left, null))
                return ReferenceEquals(right, null);
            return left.Equals(right);
        }

        public static bool operator !=(ElementId left, ElementId right)
        {
            return !(left == right);
        }

        public override string ToString()
        {
            return m_nValue.ToString();
        }
    }

    public partial class Element
    {
        internal Document m_doc;
        internal ElementId m_id = ElementId.InvalidElementId;
        internal string m_strName = "";
        internal Category m_category;
        internal Location m_location;
        internal ElementId m_idOwnerView = ElementId.InvalidElementId;
        internal ElementId m_idType = ElementId.InvalidElementId;
        internal List<Parameter> m_lstPara = new List<Parameter>();

        internal Element(Document doc)
        {
            m_doc = doc;
        }

        public ElementId Id
        {
            get { return m_id; }
        }

        public string Name
        {
            get { return m_strName; }
            set
            {
                // Any name is taken in this stub, duplicates included; Revit refuses a name that
                // another view or type of the same kind already has.
                Modify();
                m_strName = value;
            }
        }

        public Category Category
        {
            get { return m_category; }
        }

        public Document Document
        {
            get { return m_doc; }
        }

        public Location Location
        {
            get { return m_location; }
        }

        /// <summary>
        /// The view that owns this element, for view-specific elements.
        /// </summary>
        public ElementId OwnerViewId
        {
            get { return m_idOwnerView; }
        }

        public ParameterSet Parameters
        {
            get { return new ParameterSet(m_lstPara); }
        }

        public Parameter LookupParameter(string name)
        {
            return m_lstPara.FirstOrDefault(p => p.Definition.Name == name);
        }

        public Parameter get_Parameter(BuiltInParameter parameterId)
        {
            return m_lstPara.FirstOrDefault(p => p.BuiltInParameter == parameterId);
        }

        internal void Modify()
        {
            m_doc.Modify();
        }

        internal Parameter AddParameter(BuiltInParameter bip, StorageType st, object value)
        {
            bool bLength;
            string strName = Parameter.BuiltInName(bip, out bLength);
            Parameter para = new Parameter(this, strName, st, bip, value, bLength);
            m_lstPara.Add(para);
            return para;
        }

        internal Parameter AddParameter(string strName, StorageType st, object value, bool bLength)
        {
            Parameter para = new Parameter(this, strName, st, BuiltInParameter.INVALID, value, bLength);
            m_lstPara.Add(para);
            return para;
        }
    }

    /// <summary>
    /// A type: a family symbol, a text type, a wall type and so on.
    /// </summary>
    public partial class ElementType : Element
    {
        internal ElementType(Document doc) : base(doc)
        {
        }

        /// <summary>
        /// A copy of this type with a new id and name.
        /// </summary>
        public ElementType Duplicate(string name)
        {
            // This stub does not check the new name; Revit throws when another type of the same
            // class already uses it.
            ElementType copy = (ElementType)MemberwiseClone();
            copy.m_id = ElementId.InvalidElementId;
            copy.m_strName = name;
            copy.m_lstPara = m_lstPara.Select(p => p.CopyTo(copy)).ToList();
            copy.m_dicEntity = new Dictionary<System.Guid, ExtensibleStorage.Entity>();   // entities are not copied
            m_doc.AddElement(copy);
            return copy;
        }
    }

    public partial class Level : Element
    {
        internal double m_dElevation;

        internal Level(Document doc) : base(doc)
        {
        }

        /// <summary>
        /// Elevation in feet.
        /// </summary>
        public double Elevation
        {
            get { return m_dElevation; }
        }
    }

    public enum ViewType
    {
        FloorPlan,
        EngineeringPlan,
        ThreeD
    }

    public enum ViewFamily
    {
        FloorPlan,
        StructuralPlan,
        ThreeDimensional
    }

    public partial class View : Element
    {
        internal ViewType m_viewType;
        internal Level m_level;
        internal int m_nScale = 100;

        internal View(Document doc) : base(doc)
        {
        }

        public ViewType ViewType
        {
            get { return m_viewType; }
        }

        /// <summary>
        /// Read-only in this stub; Revit's View.Scale can also be set.
        /// </summary>
        public int Scale
        {
            get { return m_nScale; }
        }

        /// <summary>
        /// The level of a plan view; null for other views.
        /// </summary>
        public Level GenLevel
        {
            get { return m_level; }
        }
    }

    public partial class ViewPlan : View
    {
        internal ViewPlan(Document doc) : base(doc)
        {
        }
    }

    public partial class View3D : View
    {
        internal View3D(Document doc) : base(doc)
        {
        }
    }

    public partial class ViewFamilyType : ElementType
    {
        internal ViewFamily m_viewFamily;

        internal ViewFamilyType(Document doc) : base(doc)
        {
        }

        public ViewFamily ViewFamily
        {
            get { return m_viewFamily; }
        }
    }

    /// <summary>
    /// A loaded family; its types are the FamilySymbols whose Family is this one.
    /// </summary>
    public partial class Family : Element
    {
        internal Category m_familyCategory;
        internal List<Parameter> m_lstInstancePara = new List<Parameter>();   // what an instance gets

        internal Family(Document doc) : base(doc)
        {
        }

        public Category FamilyCategory
        {
            get { return m_familyCategory; }
        }

        public ISet<ElementId> GetFamilySymbolIds()
        {
            return new HashSet<ElementId>(m_doc.Elements.OfType<FamilySymbol>().Where(s => s.Family == this).Select(s => s.Id));
        }
    }

    public partial class FamilySymbol : ElementType
    {
        internal Family m_family;
        internal bool m_bActive;

        internal FamilySymbol(Document doc) : base(doc)
        {
        }

        public Family Family
        {
            get { return m_family; }
        }

        public string FamilyName
        {
            get { return m_family.Name; }
        }

        public bool IsActive
        {
            get { return m_bActive; }
        }

        public void Activate()
        {
            if (m_bActive)
                return;
            Modify();
            m_bActive = true;
        }
    }

    public partial class FamilyInstance : Element
    {
        internal FamilyInstance(Document doc) : base(doc)
        {
        }

        /// <summary>
        /// An instance of the symbol, with the family's instance parameters; not yet in the document.
        /// </summary>
        internal static FamilyInstance Create(FamilySymbol symbol)
        {
            FamilyInstance fi = new FamilyInstance(symbol.Document);
            fi.m_strName = symbol.Name;
            fi.m_idType = symbol.Id;
            fi.m_category = symbol.Family.FamilyCategory;
            foreach (Parameter para in symbol.Family.m_lstInstancePara)
                fi.m_lstPara.Add(para.CopyTo(fi));
            return fi;
        }

        public FamilySymbol Symbol
        {
            get { return m_doc.GetElement(m_idType) as FamilySymbol; }
        }
    }

    public partial class Wall : Element
    {
        internal Wall(Document doc) : base(doc)
        {
        }
    }

    public partial class Opening : Element
    {
        internal Element m_host;
        internal List<XYZ> m_lstRect = new List<XYZ>();

        internal Opening(Document doc) : base(doc)
        {
        }

        public Element Host
        {
            get { return m_host; }
        }

        /// <summary>
        /// Two opposite corners of a rectangular opening, in feet.
        /// </summary>
        public IList<XYZ> BoundaryRect
        {
            get { return m_lstRect.ToList(); }
        }
    }

    public partial class Floor : Element
    {
        internal List<XYZ> m_lstBoundary = new List<XYZ>();   // outline at the level, feet

        internal Floor(Document doc) : base(doc)
        {
        }
    }

    public partial class DirectShape : Element
    {
        internal List<XYZ> m_lstBase = new List<XYZ>();       // base outline at m_dBottom, feet
        internal double m_dBottom;
        internal double m_dHeight;

        internal DirectShape(Document doc) : base(doc)
        {
        }
    }

    /// <summary>
    /// A set of elements, as Revit passes to IExternalCommand.Execute.
    /// </summary>
    public partial class ElementSet
    {
    }
}
