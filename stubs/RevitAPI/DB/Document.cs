// Part of the Revit stand-in (stubs/RevitAPI): the document, transactions and categories of
// Autodesk.Revit.DB. A document is opened from a plain-text model file (see ModelFile.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Exceptions;

// The example host prints which parameter values a command set.
[assembly: InternalsVisibleTo("RevitHost")]

namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        private string m_strPath;
        private SortedDictionary<int, Element> m_dicElem = new SortedDictionary<int, Element>();
        private int m_nNextId = 1;
        private Settings m_settings;
        private Creation.Document m_create;
        internal Transaction m_transCur;
        internal bool m_bLoading;              // true while the model file is read: no transaction needed
        internal View m_viewActive;

        internal Document(string strPath)
        {
            m_strPath = strPath;
            m_bLoading = true;
            m_settings = new Settings(this);
            m_create = new Creation.Document(this);
        }

        public string PathName
        {
            get { return m_strPath; }
        }

        public View ActiveView
        {
            get { return m_viewActive; }
        }

        public Creation.Document Create
        {
            get { return m_create; }
        }

        public Settings Settings
        {
            get { return m_settings; }
        }

        public bool IsModifiable
        {
            get { return m_transCur != null; }
        }

        public Element GetElement(ElementId id)
        {
            Element elem;
            if (id == null || !m_dicElem.TryGetValue(id.IntegerValue, out elem))
                return null;
            return elem;
        }

        /// <summary>
        /// Deletes the element and returns its id. Elements that depend on it are not deleted:
        /// the plug-in deletes only annotation elements nothing depends on.
        /// </summary>
        public ICollection<ElementId> Delete(ElementId elementId)
        {
            Element elem = GetElement(elementId);
            if (elem == null)
                throw new ArgumentException("The element does not exist in the document.");

            Modify();
            m_dicElem.Remove(elementId.IntegerValue);
            return new List<ElementId>() { elem.Id };
        }

        /// <summary>
        /// Loads a family from a .rfa placeholder file. False, with family null, when the file does
        /// not exist or a family of that name is already loaded.
        /// </summary>
        public bool LoadFamily(string filename, out Family family)
        {
            return ModelFile.LoadFamily(this, filename, out family);
        }

        /// <summary>
        /// Does nothing in this stub; Revit recomputes the model's elements and geometry here after
        /// changes.
        /// </summary>
        public void Regenerate()
        {
        }

        /// <summary>
        /// All elements, in id order.
        /// </summary>
        internal List<Element> Elements
        {
            get { return m_dicElem.Values.ToList(); }
        }

        internal void AddElement(Element elem)
        {
            Modify();
            elem.m_id = NewId();
            m_dicElem.Add(elem.Id.IntegerValue, elem);
        }

        internal ElementId NewId()
        {
            return new ElementId(m_nNextId++);
        }

        /// <summary>
        /// Called before every change: refuses it outside a transaction.
        /// </summary>
        internal void Modify()
        {
            if (!m_bLoading && m_transCur == null)
                throw new ModificationOutsideTransactionException();
        }
    }

    public enum TransactionStatus
    {
        Uninitialized,
        Started,
        Committed
    }

    /// <summary>
    /// One transaction at a time per document.
    /// </summary>
    public partial class Transaction
    {
        private Document m_doc;
        private TransactionStatus m_status = TransactionStatus.Uninitialized;

        public Transaction(Document document, string name)
        {
            // The name is ignored in this stub; Revit keeps it as the name of the undo entry.
            m_doc = document;
        }

        public TransactionStatus Start()
        {
            if (m_doc.m_transCur != null)
                throw new InvalidOperationException("Another transaction is already started in this document.");
            if (m_status != TransactionStatus.Uninitialized)
                throw new InvalidOperationException("The transaction has already been started.");
            m_doc.m_transCur = this;
            m_status = TransactionStatus.Started;
            return m_status;
        }

        public TransactionStatus Commit()
        {
            if (m_status != TransactionStatus.Started)
                throw new InvalidOperationException("The transaction has not been started.");
            // Always ends Committed in this stub; in Revit a commit can come back RolledBack when
            // failure processing rejects the changes.
            m_doc.m_transCur = null;
            m_status = TransactionStatus.Committed;
            return m_status;
        }
    }

    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_Walls = -2000011,
        OST_Floors = -2000032,
        OST_Lines = -2000051,
        OST_GenericAnnotation = -2000150,
        OST_GenericModel = -2000151,
        OST_Levels = -2000240,
        OST_Dimensions = -2000260,
        OST_Views = -2000279,
        OST_TextNotes = -2000300,
        OST_SWallRectOpening = -2000999,
        OST_StructuralFraming = -2001320,
        OST_StructuralColumns = -2001330,
        OST_DetailComponents = -2002000
    }

    public partial class Settings
    {
        private Categories m_categories;

        internal Settings(Document doc)
        {
            m_categories = new Categories(doc);
        }

        public Categories Categories
        {
            get { return m_categories; }
        }
    }

    /// <summary>
    /// The document's categories: one for each BuiltInCategory. The Lines category has the line
    /// styles as subcategories.
    /// </summary>
    public partial class Categories
    {
        private Document m_doc;
        private List<Category> m_lstCat = new List<Category>();

        internal Categories(Document doc)
        {
            m_doc = doc;
            foreach (BuiltInCategory bic in Enum.GetValues(typeof(BuiltInCategory)))
            {
                if (bic != BuiltInCategory.INVALID)
                    m_lstCat.Add(new Category(doc, new ElementId(bic), CategoryName(bic)));
            }

            Category catLines = get_Item(BuiltInCategory.OST_Lines);
            NewSubcategory(catLines, "Thin Lines").m_nWeightProjection = 1;
            NewSubcategory(catLines, "Medium Lines").m_nWeightProjection = 3;
            NewSubcategory(catLines, "Wide Lines").m_nWeightProjection = 5;
        }

        public Category get_Item(BuiltInCategory categoryId)
        {
            return m_lstCat.FirstOrDefault(c => c.Id.IntegerValue == (int)categoryId);
        }

        /// <summary>
        /// A new subcategory, with its projection graphics style.
        /// </summary>
        public Category NewSubcategory(Category parentCategory, string name)
        {
            if (parentCategory.SubCategories.Contains(name))
                throw new ArgumentException("The name is already in use for a subcategory of this category.");
            Category cat = new Category(m_doc, m_doc.NewId(), name);
            m_doc.Modify();
            parentCategory.SubCategories.Add(cat);
            cat.CreateGraphicsStyle();
            return cat;
        }

        private static string CategoryName(BuiltInCategory bic)
        {
            switch (bic)
            {
                case BuiltInCategory.OST_Walls: return "Walls";
                case BuiltInCategory.OST_Floors: return "Floors";
                case BuiltInCategory.OST_Lines: return "Lines";
                case BuiltInCategory.OST_GenericAnnotation: return "Generic Annotations";
                case BuiltInCategory.OST_GenericModel: return "Generic Models";
                case BuiltInCategory.OST_Levels: return "Levels";
                case BuiltInCategory.OST_Dimensions: return "Dimensions";
                case BuiltInCategory.OST_Views: return "Views";
                case BuiltInCategory.OST_TextNotes: return "Text Notes";
                case BuiltInCategory.OST_SWallRectOpening: return "Rectangular Straight Wall Opening";
                case BuiltInCategory.OST_StructuralFraming: return "Structural Framing";
                case BuiltInCategory.OST_StructuralColumns: return "Structural Columns";
                case BuiltInCategory.OST_DetailComponents: return "Detail Items";
            }
            return bic.ToString();
        }
    }

    public partial class Category
    {
        private Document m_doc;
        private ElementId m_id;
        private string m_strName;
        private CategoryNameMap m_subCategories = new CategoryNameMap();
        private Color m_color = new Color(0, 0, 0);
        private GraphicsStyle m_style;         // the projection style, for a subcategory
        internal int? m_nWeightProjection = 1;

        internal Category(Document doc, ElementId id, string strName)
        {
            m_doc = doc;
            m_id = id;
            m_strName = strName;
        }

        public ElementId Id
        {
            get { return m_id; }
        }

        public string Name
        {
            get { return m_strName; }
        }

        public CategoryNameMap SubCategories
        {
            get { return m_subCategories; }
        }

        public Color LineColor
        {
            // Set only in this stub; Revit's LineColor can also be read.
            set
            {
                m_doc.Modify();
                m_color = value;
            }
        }

        public void SetLineWeight(int lineWeight, GraphicsStyleType graphicsStyleType)
        {
            if (lineWeight < 1 || lineWeight > 16)
                throw new ArgumentOutOfRangeException("lineWeight");
            m_doc.Modify();
            m_nWeightProjection = lineWeight;
        }

        public GraphicsStyle GetGraphicsStyle(GraphicsStyleType graphicsStyleType)
        {
            // Gives null for a top-level category in this stub, since only subcategories get a
            // style, and the style type is ignored; in Revit a category such as Walls has its own
            // projection style.
            return m_style;
        }

        internal void CreateGraphicsStyle()
        {
            m_style = new GraphicsStyle(m_doc);
            m_style.m_strName = m_strName;
            m_style.m_category = this;
            m_doc.AddElement(m_style);
        }
    }

    /// <summary>
    /// Subcategories by name.
    /// </summary>
    public partial class CategoryNameMap
    {
        private List<Category> m_lstCat = new List<Category>();

        public bool Contains(string key)
        {
            return m_lstCat.Any(c => c.Name == key);
        }

        public Category get_Item(string key)
        {
            return m_lstCat.FirstOrDefault(c => c.Name == key);
        }

        internal void Add(Category cat)
        {
            m_lstCat.Add(cat);
        }
    }
}
