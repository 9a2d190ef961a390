// Part of the Revit stand-in (stubs/RevitAPI): shared parameters. The shared parameter file is a
// UTF-8 text file in Revit's tab-separated form (*GROUP/GROUP and *PARAM/PARAM lines); it is
// written at once when a group or a definition is created. Binding a definition to categories
// (Document.ParameterBindings) gives every element of those categories an instance parameter
// of that name, with the storage type of the definition's ParameterType.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
        private Autodesk.Revit.Creation.Application m_create;

        /// <summary>
        /// The file named by SharedParametersFilename; null when none is set or it does not exist.
        /// </summary>
        public DefinitionFile OpenSharedParameterFile()
        {
            if (string.IsNullOrEmpty(SharedParametersFilename))
                return null;
            string strFile = SharedParametersFilename.Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(strFile))
                return null;
            return DefinitionFile.Read(strFile);
        }

        public Autodesk.Revit.Creation.Application Create
        {
            get
            {
                if (m_create == null)
                    m_create = new Autodesk.Revit.Creation.Application();
                return m_create;
            }
        }
    }
}

namespace Autodesk.Revit.Creation
{
    /// <summary>
    /// The application's factory of non-element objects.
    /// </summary>
    public partial class Application
    {
        internal Application()
        {
        }

        public CategorySet NewCategorySet()
        {
            return new CategorySet();
        }

        public InstanceBinding NewInstanceBinding(CategorySet categorySet)
        {
            return new InstanceBinding(categorySet);
        }
    }
}

namespace Autodesk.Revit.DB
{
    public partial class Definition
    {
        internal ParameterType m_paraType = ParameterType.Text;

        public ParameterType ParameterType
        {
            get { return m_paraType; }
        }
    }

    /// <summary>
    /// A definition in the shared parameter file.
    /// </summary>
    public partial class ExternalDefinition : Definition
    {
        internal Guid m_guid;
        internal bool m_bVisible;

        internal ExternalDefinition(string strName) : base(strName)
        {
        }

        public Guid GUID
        {
            get { return m_guid; }
        }

        public bool Visible
        {
            get { return m_bVisible; }
        }
    }

    public partial class ExternalDefinitionCreationOptions
    {
        public ExternalDefinitionCreationOptions(string name, ParameterType parameterType)
        {
            Name = name;
            Type = parameterType;
            Visible = true;
            GUID = Guid.NewGuid();
        }

        public string Name { get; set; }
        public ParameterType Type { get; set; }
        public bool Visible { get; set; }
        public Guid GUID { get; set; }
    }

    /// <summary>
    /// An opened shared parameter file.
    /// </summary>
    public partial class DefinitionFile
    {
        private string m_strFile;
        private DefinitionGroups m_groups;

        private DefinitionFile(string strFile)
        {
            m_strFile = strFile;
            m_groups = new DefinitionGroups(this);
        }

        public DefinitionGroups Groups
        {
            get { return m_groups; }
        }

        internal static DefinitionFile Read(string strFile)
        {
            DefinitionFile file = new DefinitionFile(strFile);
            Dictionary<string, DefinitionGroup> dicGroup = new Dictionary<string, DefinitionGroup>();
            foreach (string strLine in File.ReadAllLines(strFile, Encoding.UTF8))
            {
                string[] astr = strLine.Split('\t');
                if (astr[0] == "GROUP" && astr.Length > 2)
                {
                    DefinitionGroup group = new DefinitionGroup(astr[2]);
                    group.m_file = file;
                    file.m_groups.m_lstGroup.Add(group);
                    dicGroup[astr[1]] = group;
                }
                else if (astr[0] == "PARAM" && astr.Length > 6 && dicGroup.ContainsKey(astr[5]))
                {
                    DefinitionGroup group = dicGroup[astr[5]];
                    ExternalDefinition def = new ExternalDefinition(astr[2]);
                    def.m_guid = new Guid(astr[1]);
                    def.m_paraType = ParseType(astr[3]);
                    def.m_bVisible = astr[6] == "1";
                    group.Definitions.m_lstDef.Add(def);
                }
            }
            return file;
        }

        internal void Save()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("# This is a Revit shared parameter file.\n# Do not edit manually.\n");
            sb.Append("*META\tVERSION\tMINVERSION\nMETA\t2\t1\n");
            sb.Append("*GROUP\tID\tNAME\n");
            List<DefinitionGroup> lstGroup = m_groups.ToList();
            for (int i = 0; i < lstGroup.Count; i++)
                sb.Append("GROUP\t" + (i + 1) + "\t" + lstGroup[i].Name + "\n");
            sb.Append("*PARAM\tGUID\tNAME\tDATATYPE\tDATACATEGORY\tGROUP\tVISIBLE\tDESCRIPTION\tUSERMODIFIABLE\n");
            for (int i = 0; i < lstGroup.Count; i++)
            {
                foreach (ExternalDefinition def in lstGroup[i].Definitions)
                {
                    sb.Append("PARAM\t" + def.GUID.ToString("D") + "\t" + def.Name + "\t" + def.ParameterType.ToString().ToUpperInvariant()
                        + "\t\t" + (i + 1) + "\t" + (def.Visible ? "1" : "0") + "\t\t1\n");
                }
            }
            File.WriteAllText(m_strFile, sb.ToString(), new UTF8Encoding(false));
        }

        private static ParameterType ParseType(string strType)
        {
            foreach (ParameterType pt in Enum.GetValues(typeof(ParameterType)))
            {
                if (pt.ToString().ToUpperInvariant() == strType)
                    return pt;
            }
            return ParameterType.Text;
        }
    }

    public partial class DefinitionGroups : IEnumerable<DefinitionGroup>
    {
        private DefinitionFile m_file;
        internal List<DefinitionGroup> m_lstGroup = new List<DefinitionGroup>();

        internal DefinitionGroups(DefinitionFile file)
        {
            m_file = file;
        }

        public DefinitionGroup get_Item(string name)
        {
            return m_lstGroup.FirstOrDefault(g => g.Name == name);
        }

        /// <summary>
        /// A new group, written to the file at once.
        /// </summary>
        public DefinitionGroup Create(string name)
        {
            if (get_Item(name) != null)
                throw new ArgumentException("A group of that name already exists.");
            DefinitionGroup group = new DefinitionGroup(name);
            group.m_file = m_file;
            m_lstGroup.Add(group);
            m_file.Save();
            return group;
        }

        public IEnumerator<DefinitionGroup> GetEnumerator()
        {
            return m_lstGroup.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public partial class DefinitionGroup
    {
        internal DefinitionFile m_file;
        private Definitions m_defs;

        public Definitions Definitions
        {
            get
            {
                if (m_defs == null)
                    m_defs = new Definitions(this);
                return m_defs;
            }
        }
    }

    public partial class Definitions : IEnumerable<Definition>
    {
        private DefinitionGroup m_group;
        internal List<Definition> m_lstDef = new List<Definition>();

        internal Definitions(DefinitionGroup group)
        {
            m_group = group;
        }

        public Definition get_Item(string name)
        {
            return m_lstDef.FirstOrDefault(d => d.Name == name);
        }

        /// <summary>
        /// A new definition in the group, written to the file at once.
        /// </summary>
        public Definition Create(ExternalDefinitionCreationOptions options)
        {
            if (get_Item(options.Name) != null)
                throw new ArgumentException("A definition of that name already exists in the group.");
            ExternalDefinition def = new ExternalDefinition(options.Name);
            def.m_guid = options.GUID;
            def.m_paraType = options.Type;
            def.m_bVisible = options.Visible;
            m_lstDef.Add(def);
            m_group.m_file.Save();
            return def;
        }

        public IEnumerator<Definition> GetEnumerator()
        {
            return m_lstDef.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public partial class CategorySet : IEnumerable
    {
        private List<Category> m_lstCat = new List<Category>();

        public bool Insert(Category category)
        {
            if (Contains(category))
                return false;
            m_lstCat.Add(category);
            return true;
        }

        public bool Contains(Category category)
        {
            return m_lstCat.Any(c => c.Id == category.Id);
        }

        public IEnumerator GetEnumerator()
        {
            return m_lstCat.GetEnumerator();
        }
    }

    public abstract partial class Binding
    {
    }

    public abstract partial class ElementBinding : Binding
    {
        private CategorySet m_categories;

        internal ElementBinding(CategorySet categories)
        {
            m_categories = categories;
        }

        public CategorySet Categories
        {
            get { return m_categories; }
        }
    }

    public partial class InstanceBinding : ElementBinding
    {
        internal InstanceBinding(CategorySet categories) : base(categories)
        {
        }
    }

    /// <summary>
    /// The document's parameter bindings, by definition name.
    /// </summary>
    public partial class BindingMap
    {
        private Document m_doc;
        private Dictionary<string, Binding> m_dicBinding = new Dictionary<string, Binding>();

        internal BindingMap(Document doc)
        {
            m_doc = doc;
        }

        public Binding get_Item(Definition key)
        {
            Binding binding;
            m_dicBinding.TryGetValue(key.Name, out binding);
            return binding;
        }

        public bool Contains(Definition key)
        {
            return m_dicBinding.ContainsKey(key.Name);
        }

        /// <summary>
        /// Binds a definition that is not bound yet; false when it already is.
        /// </summary>
        public bool Insert(Definition key, Binding item, BuiltInParameterGroup parameterGroup)
        {
            if (Contains(key))
                return false;
            Bind(key, item);
            return true;
        }

        /// <summary>
        /// Replaces the binding of a definition that is already bound; false when it is not.
        /// </summary>
        public bool ReInsert(Definition key, Binding item, BuiltInParameterGroup parameterGroup)
        {
            if (!Contains(key))
                return false;
            Bind(key, item);
            return true;
        }

        // Records the binding and gives the elements of its categories the parameter.
        private void Bind(Definition key, Binding item)
        {
            m_doc.Modify();
            m_dicBinding[key.Name] = item;

            CategorySet cats = ((ElementBinding)item).Categories;
            StorageType st = StorageType.String;
            if (key.ParameterType == ParameterType.Integer || key.ParameterType == ParameterType.YesNo)
                st = StorageType.Integer;
            else if (key.ParameterType == ParameterType.Number || key.ParameterType == ParameterType.Length)
                st = StorageType.Double;
            foreach (Element elem in m_doc.Elements)
            {
                if (elem is ElementType || elem.Category == null || !cats.Contains(elem.Category) || elem.LookupParameter(key.Name) != null)
                    continue;
                elem.AddParameter(key.Name, st, null, key.ParameterType == ParameterType.Length);
            }
        }
    }

    public partial class Document
    {
        private BindingMap m_bindings;

        public BindingMap ParameterBindings
        {
            get
            {
                if (m_bindings == null)
                    m_bindings = new BindingMap(this);
                return m_bindings;
            }
        }
    }
}
