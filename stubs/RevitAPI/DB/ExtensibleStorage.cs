// Part of the Revit stand-in (stubs/RevitAPI): extensible storage of
// Autodesk.Revit.DB.ExtensibleStorage. Schemas are registered for the process, as in Revit;
// an element holds at most one entity per schema.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Autodesk.Revit.DB
{
    public partial class Element
    {
        internal Dictionary<Guid, Entity> m_dicEntity = new Dictionary<Guid, Entity>();

        /// <summary>
        /// Stores a copy of the entity, replacing the element's entity of the same schema.
        /// </summary>
        public void SetEntity(Entity entity)
        {
            Modify();
            m_dicEntity[entity.Schema.GUID] = new Entity(entity);
        }

        /// <summary>
        /// The element's entity of the schema; an invalid entity when it has none.
        /// </summary>
        public Entity GetEntity(Schema schema)
        {
            Entity ent;
            return m_dicEntity.TryGetValue(schema.GUID, out ent) ? new Entity(ent) : new Entity();
        }
    }
}

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public partial class Field
    {
        internal Field(string strName, Type type)
        {
            FieldName = strName;
            ValueType = type;
        }

        public string FieldName { get; private set; }

        public Type ValueType { get; private set; }
    }

    public partial class Schema
    {
        private static List<Schema> s_lstSchema = new List<Schema>();
        internal List<Field> m_lstField = new List<Field>();

        internal Schema(Guid guid)
        {
            GUID = guid;
        }

        public Guid GUID { get; private set; }

        public static Schema Lookup(Guid guid)
        {
            return s_lstSchema.FirstOrDefault(s => s.GUID == guid);
        }

        public Field GetField(string fieldName)
        {
            return m_lstField.FirstOrDefault(f => f.FieldName == fieldName);
        }

        internal static void Register(Schema schema)
        {
            if (Lookup(schema.GUID) != null)
                throw new ArgumentException("A schema with this GUID already exists.");
            s_lstSchema.Add(schema);
        }
    }

    public partial class FieldBuilder
    {
        internal FieldBuilder()
        {
        }
    }

    public partial class SchemaBuilder
    {
        private Guid m_guid;
        private List<KeyValuePair<string, Type>> m_lstField = new List<KeyValuePair<string, Type>>();

        public SchemaBuilder(Guid guid)
        {
            m_guid = guid;
        }

        /// <summary>
        /// The name is not kept: nothing reads it.
        /// </summary>
        public SchemaBuilder SetSchemaName(string name)
        {
            return this;
        }

        /// <summary>
        /// A field holding one value of the type (string, int, double, bool, ElementId, Guid).
        /// </summary>
        public FieldBuilder AddSimpleField(string fieldName, Type fieldType)
        {
            if (m_lstField.Any(f => f.Key == fieldName))
                throw new ArgumentException("The field name is already used in this schema.");
            m_lstField.Add(new KeyValuePair<string, Type>(fieldName, fieldType));
            return new FieldBuilder();
        }

        public Schema Finish()
        {
            Schema schema = new Schema(m_guid);
            foreach (KeyValuePair<string, Type> kv in m_lstField)
                schema.m_lstField.Add(new Field(kv.Key, kv.Value));
            Schema.Register(schema);
            return schema;
        }
    }

    /// <summary>
    /// Values of a schema's fields. An entity made with new Entity() is invalid.
    /// </summary>
    public partial class Entity
    {
        private Dictionary<string, object> m_dicValue = new Dictionary<string, object>();

        public Entity()
        {
        }

        public Entity(Schema schema)
        {
            Schema = schema;
        }

        internal Entity(Entity other)
        {
            Schema = other.Schema;
            m_dicValue = new Dictionary<string, object>(other.m_dicValue);
        }

        public Schema Schema { get; private set; }

        public bool IsValid()
        {
            return Schema != null;
        }

        public void Set<FieldType>(string fieldName, FieldType value)
        {
            Field field = Schema.GetField(fieldName);
            if (field == null || field.ValueType != typeof(FieldType))
                throw new ArgumentException("The schema has no field " + fieldName + " of this type.");
            m_dicValue[fieldName] = value;
        }

        public FieldType Get<FieldType>(string fieldName)
        {
            Field field = Schema.GetField(fieldName);
            if (field == null || field.ValueType != typeof(FieldType))
                throw new ArgumentException("The schema has no field " + fieldName + " of this type.");
            object objValue;
            return m_dicValue.TryGetValue(fieldName, out objValue) ? (FieldType)objValue : default(FieldType);
        }
    }
}
