/*
 * Reads and writes element parameters, by name or by built-in id, converting each value to the
 * parameter's storage type. It stores strings on elements through extensible storage schemas whose
 * GUIDs are derived from the schema name. It also prepares a shared parameter file and group, adds
 * definitions, binds them to categories as instance parameters, and gathers the writable
 * parameters of walls, floors or family instances. Writes, entities and bindings change the
 * document and need an open transaction. BindSharedParameter opens the same shared parameter file
 * that CreateShareParameterGroup sets up, so the group must already exist there.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;

namespace RevitTool
{
    /// <summary>
    /// Parameters, shared parameters and entities of elements.
    /// </summary>
    public static class Hi_TPara
    {
        public static void SetParaValue<T>(Element elem, string strName, T value)
        {
            SetValue(elem.LookupParameter(strName), value);
        }

        public static void SetParaValue<T>(Element elem, BuiltInParameter bip, T value)
        {
            SetValue(elem.get_Parameter(bip), value);
        }

        //按参数的存储类型写入，元素没有该参数时不写
        private static void SetValue<T>(Parameter para, T value)
        {
            // A missing or read-only parameter is skipped without any error, so callers get no
            // sign that nothing was written.
            if (para == null || para.IsReadOnly)
            {
                return;
            }
            // Storage types other than these three, such as ElementId, match no case and are left
            // unchanged.
            switch (para.StorageType)
            {
                case StorageType.String:
                    // The invariant culture makes 1.5 write as "1.5" whatever the system's decimal
                    // separator is.
                    para.Set(Convert.ToString(value, CultureInfo.InvariantCulture));
                    break;
                case StorageType.Integer:
                    // Convert.ToInt32 rounds a double to the nearest even integer, so 2.5 becomes
                    // 2.
                    para.Set(Convert.ToInt32(value, CultureInfo.InvariantCulture));
                    break;
                case StorageType.Double:
                    // Doubles go in as Revit internal units, feet for lengths, so callers convert
                    // first, as CreateDimensionType does with its division by 304.8.
                    para.Set(Convert.ToDouble(value, CultureInfo.InvariantCulture));
                    break;
            }
        }

        public static T GetParaValue<T>(Element elem, string strName)
        {
            // The named parameter must exist on elem, because its StorageType is read straight
            // away.
            Parameter para = elem.LookupParameter(strName);
            object objValue;
            switch (para.StorageType)
            {
                case StorageType.Integer:
                    objValue = para.AsInteger();
                    break;
                case StorageType.Double:
                    objValue = para.AsDouble();
                    break;
                default:
                    objValue = para.AsString();
                    break;
            }
            // Convert.ChangeType turns the raw value into T. Example: an Integer parameter holding
            // 1 read as bool gives true.
            return (T)Convert.ChangeType(objValue, typeof(T), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Stores the values under the field names in an entity of the schema strSchema (string
        /// fields; the schema is made on first use). A dimension's references, the extension lines
        /// Hi_TDwBase.CreateDimension draws, get the entity too, so they go with it.
        /// </summary>
        public static void AddElementEntity(Element elem, string strSchema, List<string> lstField, List<string> lstValue)
        {
            // The schema is looked up by its GUID, so the same name finds the same schema again in
            // later sessions.
            Schema schema = Schema.Lookup(SchemaGuid(strSchema));
            if (schema == null)
            {
                // Fields are fixed when the schema is finished. A later call with other field
                // names reuses the existing schema as it is.
                SchemaBuilder builder = new SchemaBuilder(SchemaGuid(strSchema));
                builder.SetSchemaName(strSchema);
                foreach (string strField in lstField)
                {
                    builder.AddSimpleField(strField, typeof(string));
                }
                schema = builder.Finish();
            }
            Entity ent = new Entity(schema);
            // lstValue must have at least as many entries as lstField, because it is indexed in
            // step with it.
            for (int i = 0; i < lstField.Count; i++)
            {
                ent.Set<string>(lstField[i], lstValue[i]);
            }
            // An element holds one entity per schema, so this replaces any earlier values stored
            // under strSchema.
            elem.SetEntity(ent);

            Dimension dim = elem as Dimension;
            if (dim == null)
            {
                return;
            }
            // The same entity is set on each referenced element, for example the two extension
            // lines. Reading either of them returns the dimension's values.
            foreach (Reference refer in dim.References)
            {
                elem.Document.GetElement(refer.ElementId).SetEntity(ent);
            }
        }

        /// <summary>
        /// The value of strField in the entity of strSchema, or "NULL" when there is none.
        /// </summary>
        public static string GetElementEntity(Element elem, string strSchema, string strField)
        {
            Schema schema = Schema.Lookup(SchemaGuid(strSchema));
            // Both cases return the literal text "NULL", not a null reference.
            if (schema == null || schema.GetField(strField) == null)
            {
                return "NULL";
            }
            Entity ent = elem.GetEntity(schema);
            // An element that never received an entity of this schema gives an invalid entity.
            if (!ent.IsValid())
            {
                return "NULL";
            }
            return ent.Get<string>(strField);
        }

        //由模式名得到固定的GUID，同名模式在各次运行中相同
        private static Guid SchemaGuid(string strSchema)
        {
            // The MD5 hash is 16 bytes, exactly what the Guid byte-array constructor needs.
            using (MD5 md5 = MD5.Create())
            {
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes("RevitTemplete." + strSchema)));
            }
        }

        //共享参数组，应用程序未设共享参数文件时使用临时文件夹下的文件
        public static DefinitionGroup CreateShareParameterGroup(Application app, string strGroup)
        {
            string strFile = app.SharedParametersFilename;
            // Backslashes are mapped to the platform separator before the file is checked for
            // existence.
            if (string.IsNullOrEmpty(strFile) || !File.Exists(strFile.Replace('\\', Path.DirectorySeparatorChar)))
            {
                strFile = Path.Combine(Path.GetTempPath(), "RevitTemplete共享参数.txt");
                if (!File.Exists(strFile))
                {
                    // An empty file is created so that OpenSharedParameterFile has a file to open.
                    File.WriteAllText(strFile, "");
                }
                app.SharedParametersFilename = strFile;
            }
            DefinitionFile defFile = app.OpenSharedParameterFile();
            // get_Item returns null when the group is absent, and only then is the group created.
            DefinitionGroup group = defFile.Groups.get_Item(strGroup);
            if (group == null)
            {
                group = defFile.Groups.Create(strGroup);
            }
            return group;
        }

        //组中没有该名称时新建参数定义
        public static void CreateShareParamterRow(DefinitionGroup group, string strName, ParameterType paraType, bool bVisible)
        {
            // An existing definition is kept as it is, even if its type or visibility differs from
            // the arguments.
            if (group.Definitions.get_Item(strName) != null)
            {
                return;
            }
            ExternalDefinitionCreationOptions opt = new ExternalDefinitionCreationOptions(strName, paraType);
            opt.Visible = bVisible;
            group.Definitions.Create(opt);
        }

        //将组中的参数作为实例参数绑定到类别，保留已绑定的类别
        public static void BindSharedParameter(Document doc, Application app, Category category, string strGroup, List<string> lstName, BuiltInParameterGroup paraGroup)
        {
            DefinitionFile defFile = app.OpenSharedParameterFile();
            // The group is not checked for null, so it must already exist in the shared parameter
            // file.
            DefinitionGroup group = defFile.Groups.get_Item(strGroup);
            foreach (string strName in lstName)
            {
                Definition def = group.Definitions.get_Item(strName);
                if (def == null)
                {
                    continue;
                }
                CategorySet cats = app.Create.NewCategorySet();
                // The categories of any existing binding are copied, so the new binding extends
                // that set and does not replace it.
                ElementBinding bindOld = doc.ParameterBindings.get_Item(def) as ElementBinding;
                if (bindOld != null)
                {
                    foreach (Category cat in bindOld.Categories)
                    {
                        cats.Insert(cat);
                    }
                }
                cats.Insert(category);
                InstanceBinding binding = app.Create.NewInstanceBinding(cats);
                // Insert returns false when the definition is already bound. ReInsert then
                // replaces that binding with the merged category set.
                if (!doc.ParameterBindings.Insert(def, binding, paraGroup))
                {
                    doc.ParameterBindings.ReInsert(def, binding, paraGroup);
                }
            }
        }

        //类别中族实例的可写参数，按名称不重复
        public static List<Parameter> ReturnFamilyInstancPara(ExternalCommandData cmdData, BuiltInCategory category)
        {
            // The active document of the running command is searched.
            FilteredElementCollector coll = new FilteredElementCollector(cmdData.Application.ActiveUIDocument.Document);
            return ReturnElementPara(coll.OfClass(typeof(FamilyInstance)).OfCategory(category));
        }

        public static List<Parameter> ReturnWallPara(ExternalCommandData cmdData)
        {
            FilteredElementCollector coll = new FilteredElementCollector(cmdData.Application.ActiveUIDocument.Document);
            return ReturnElementPara(coll.OfClass(typeof(Wall)));
        }

        public static List<Parameter> ReturnSlabPara(ExternalCommandData cmdData)
        {
            FilteredElementCollector coll = new FilteredElementCollector(cmdData.Application.ActiveUIDocument.Document);
            return ReturnElementPara(coll.OfClass(typeof(Floor)));
        }

        private static List<Parameter> ReturnElementPara(IEnumerable<Element> elems)
        {
            List<Parameter> lstPara = new List<Parameter>();
            HashSet<string> setName = new HashSet<string>();
            foreach (Element elem in elems)
            {
                foreach (Parameter para in elem.Parameters)
                {
                    // HashSet.Add returns false for a name already seen. Each name therefore keeps
                    // the parameter from the first element that has it, writable.
                    if (!para.IsReadOnly && setName.Add(para.Definition.Name))
                    {
                        lstPara.Add(para);
                    }
                }
            }
            return lstPara;
        }
    }
}
