// Stand-in for the maker's platform (VALRELIO.Runtime): the metadata engine, loaded from the
// metadata files (*.xml) of the module's Metadata folder and of any further folder given to it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Enums;
using VALRELIO.Runtime.Metadata.Model.Event;
using VALRELIO.Runtime.Metadata.Model.Service;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model.BizForm;

namespace VALRELIO.Runtime.Metadata.Model
{
    public interface IRootMetadataObject
    {
        string FullName { get; }
        MultilingualString Alias { get; }
        MultilingualString Description { get; }
        string ObjectType { get; }
    }

    public abstract class MetadataObjectInfo : IRootMetadataObject
    {
        public string Name { get; set; }
        public string FullName { get { return Name; } }
        public MultilingualString Alias { get; set; }
        public MultilingualString Description { get; set; }
        public abstract string ObjectType { get; }

        internal void Read(XElement e)
        {
            Name = (string)e.Attribute("name");
            Alias = new MultilingualString((string)e.Attribute("alias") ?? Name.Split('.').Last());
            Description = new MultilingualString((string)e.Attribute("description") ?? "");
        }
    }
}

namespace VALRELIO.Runtime.Metadata.Model.Enums
{
    public interface IEnumInfo : IRootMetadataObject
    {
        IList<EnumItemInfo> Items { get; }
    }

    public class EnumItemInfo : MetadataObjectInfo
    {
        public string Value { get; set; }
        public override string ObjectType { get { return "EnumItem"; } }
    }

    public class EnumInfo : MetadataObjectInfo, IEnumInfo
    {
        public IList<EnumItemInfo> Items { get; } = new List<EnumItemInfo>();
        public override string ObjectType { get { return "Enum"; } }
    }
}

namespace VALRELIO.Runtime.Metadata.Model.Entity
{
    public interface IPropertyInfo : IRootMetadataObject
    {
        string Name { get; }
        string DataType { get; }
    }

    public interface IPersistentPropertyInfo : IPropertyInfo
    {
        string ColumnName { get; }
    }

    public interface IEntityInfo : IRootMetadataObject
    {
        EntityKeyInfo EntityKey { get; }
        IPropertyInfo[] GetAllProperties();
        IEventInfo[] GetAllEvents();
        IOperationInfo[] GetAllOperations();
    }

    public interface IPersistentEntityInfo : IEntityInfo
    {
        string TableName { get; }
        IList<PersistentPropertyInfo> Properties { get; }
    }

    /// <summary>A property: its column (none for child lists), data type and the entity or enum it links to.</summary>
    public class PersistentPropertyInfo : MetadataObjectInfo, IPersistentPropertyInfo
    {
        public string ColumnName { get; set; }
        public string DataType { get; set; }
        /// <summary>The enum or entity named by an Enum, Entity or List property.</summary>
        public string Link { get; set; }
        /// <summary>For a List: the child entity's property that refers to the parent.</summary>
        public string LinkProperty { get; set; }
        public override string ObjectType { get { return "Property"; } }
    }

    /// <summary>An entity over a table or view: its key and properties.</summary>
    public class PersistentEntityInfo : MetadataObjectInfo, IPersistentEntityInfo
    {
        public string TableName { get; set; }
        public string KeyName { get; set; }
        public IList<PersistentPropertyInfo> Properties { get; } = new List<PersistentPropertyInfo>();
        public IList<EventInfo> Events { get; } = new List<EventInfo>();
        public IList<OperationInfo> Operations { get; } = new List<OperationInfo>();
        public override string ObjectType { get { return "Entity"; } }
        public EntityKeyInfo EntityKey { get { return new EntityKeyInfo { PropertyName = KeyName }; } }
        public IPropertyInfo[] GetAllProperties() { return Properties.ToArray<IPropertyInfo>(); }
        public IEventInfo[] GetAllEvents() { return Events.ToArray<IEventInfo>(); }
        public IOperationInfo[] GetAllOperations() { return Operations.ToArray<IOperationInfo>(); }

        public PersistentPropertyInfo GetProperty(string name)
        {
            return Properties.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }
        public PersistentPropertyInfo Key { get { return GetProperty(KeyName); } }
    }
}

namespace VALRELIO.Runtime.Metadata.Engine
{
    public interface IMetadataEngine
    {
        IRootMetadataObject TryGetObject(string fullName);
        T TryGetObject<T>(string fullName) where T : class;
        void VisitObjects(VisitObjectHandler visitor, RootObjectType type);
    }

    /// <summary>Called for each object visited; setting cancel stops the visit.</summary>
    public delegate void VisitObjectHandler(IRootMetadataObject rootObject, ref bool cancel);

    /// <summary>The metadata read from the metadata files, by full name.</summary>
    public class MetadataEngine : IMetadataEngine
    {
        private readonly Dictionary<string, IRootMetadataObject> objects = new Dictionary<string, IRootMetadataObject>();
        public static readonly List<string> Folders = new List<string>();

        public IRootMetadataObject TryGetObject(string fullName)
        {
            IRootMetadataObject result;
            return fullName != null && objects.TryGetValue(fullName, out result) ? result : null;
        }
        public T TryGetObject<T>(string fullName) where T : class { return TryGetObject(fullName) as T; }
        public IEnumerable<IRootMetadataObject> Objects { get { return objects.Values; } }

        /// <summary>Visits the entities (LocalEntity) or the pages (Page), in the order they were read.</summary>
        public void VisitObjects(VisitObjectHandler visitor, RootObjectType type)
        {
            bool cancel = false;
            foreach (IRootMetadataObject o in objects.Values)
            {
                if ((type == RootObjectType.LocalEntity && o is IEntityInfo) || (type == RootObjectType.Page && o is IPageInfo)) visitor(o, ref cancel);
                if (cancel) break;
            }
        }

        public PersistentEntityInfo GetEntity(string fullName)
        {
            PersistentEntityInfo result = TryGetObject(fullName) as PersistentEntityInfo;
            if (result == null) throw new InvalidOperationException("no metadata for entity " + fullName);
            return result;
        }

        internal static MetadataEngine Load(IEnumerable<string> folders)
        {
            MetadataEngine engine = new MetadataEngine();
            foreach (string folder in folders.Where(Directory.Exists))
                foreach (string file in Directory.GetFiles(folder, "*.xml").OrderBy(f => f))
                    engine.Read(XDocument.Load(file).Root);
            return engine;
        }

        private void Read(XElement root)
        {
            foreach (XElement e in root.Elements("Enum"))
            {
                EnumInfo info = new EnumInfo();
                info.Read(e);
                foreach (XElement i in e.Elements("Item"))
                {
                    EnumItemInfo item = new EnumItemInfo();
                    item.Read(i);
                    item.Value = (string)i.Attribute("value") ?? item.Name;
                    info.Items.Add(item);
                }
                objects[info.Name] = info;
            }
            foreach (XElement e in root.Elements("Entity"))
            {
                PersistentEntityInfo info = new PersistentEntityInfo();
                info.Read(e);
                info.TableName = (string)e.Attribute("table");
                info.KeyName = (string)e.Attribute("key") ?? "ID";
                foreach (XElement p in e.Elements("Property"))
                {
                    string type = (string)p.Attribute("type") ?? "String";
                    PersistentPropertyInfo prop = type == "Entity" || type == "List" ? new LinkPropertyInfo(this, info) : new PersistentPropertyInfo();
                    prop.Read(p);
                    prop.DataType = type;
                    prop.ColumnName = (string)p.Attribute("column");
                    prop.Link = (string)p.Attribute("link");
                    prop.LinkProperty = (string)p.Attribute("by");
                    info.Properties.Add(prop);
                }
                foreach (XElement v in e.Elements("Event"))
                    info.Events.Add(new EventInfo(v));
                foreach (XElement o in e.Elements("Operation"))
                    info.Operations.Add(new OperationInfo(o));
                objects[info.Name] = info;
            }
            foreach (XElement e in root.Elements("Page"))
            {
                PageInfo page = new PageInfo(e);
                objects[page.Name] = page;
            }
            foreach (XElement e in root.Elements("BizForm"))
            {
                BizFormInfo form = new BizFormInfo(this, e);
                objects[form.Name] = form;
            }
        }
    }
}

namespace VALRELIO.Runtime.DataObject
{
    public static class MetadataHelper
    {
        internal static MetadataEngine Engine;

        public static IMetadataEngine GetEngine() { return Engine; }
        internal static MetadataEngine Current
        {
            get { if (Engine == null) throw new InvalidOperationException("the runtime is not opened"); return Engine; }
        }
    }
}
