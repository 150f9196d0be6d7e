// Stand-in for the maker's platform (VALRELIO.Runtime): the rest of the metadata model read from the
// metadata files: entity keys, links, events, operations and their arguments, pages with their states,
// and business forms (master entity with detail entities, pages, activities, events, extended data).
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Event;

namespace VALRELIO.Runtime.Metadata.Model
{
    public enum RootObjectType { LocalEntity, Page }

    public interface IArgumentInfo : IRootMetadataObject
    {
        string Name { get; }
        string DataType { get; }
    }

    /// <summary>An argument of an event or an operation: &lt;Argument name alias description type/&gt;.</summary>
    public class ArgumentInfo : MetadataObjectInfo, IArgumentInfo
    {
        public string DataType { get; set; }
        public override string ObjectType { get { return "Argument"; } }

        internal static IList<IArgumentInfo> ReadAll(XElement e)
        {
            return e.Elements("Argument").Select(a =>
            {
                ArgumentInfo argument = new ArgumentInfo();
                argument.Read(a);
                argument.DataType = (string)a.Attribute("type") ?? "String";
                return (IArgumentInfo)argument;
            }).ToList();
        }
    }
}

namespace VALRELIO.Runtime.Metadata.Model.Entity
{
    public class EntityKeyInfo
    {
        public string PropertyName { get; set; }
    }

    public enum RelationType { OneToMany, ManyToOne }

    public class RelationInfo
    {
        public RelationType RelationType { get; set; }
    }

    public interface ILinkPropertyInfo : IPropertyInfo
    {
        IEntityInfo OppositeEntity { get; }
        bool IsCompose { get; }
        bool IsSource { get; }
        RelationInfo Relation { get; }
    }

    /// <summary>
    /// An Entity or List property. A List is the parent's side of a composition (one to many); an
    /// Entity property is the child's side of one when the linked entity has a List of this entity
    /// by this property, else a plain reference (many to one).
    /// </summary>
    public class LinkPropertyInfo : PersistentPropertyInfo, ILinkPropertyInfo
    {
        private readonly MetadataEngine engine;
        private readonly PersistentEntityInfo owner;

        internal LinkPropertyInfo(MetadataEngine engine, PersistentEntityInfo owner) { this.engine = engine; this.owner = owner; }

        public IEntityInfo OppositeEntity { get { return engine.TryGetObject<IEntityInfo>(Link); } }
        public bool IsSource { get { return DataType == "List"; } }
        public bool IsCompose
        {
            get
            {
                PersistentEntityInfo opposite = OppositeEntity as PersistentEntityInfo;
                return IsSource || (opposite != null && opposite.Properties.Any(p => p.DataType == "List" && p.Link == owner.Name && p.LinkProperty == Name));
            }
        }
        public RelationInfo Relation { get { return new RelationInfo { RelationType = IsSource ? RelationType.OneToMany : RelationType.ManyToOne }; } }
    }
}

namespace VALRELIO.Runtime.Metadata.Model.Event
{
    public interface IEventInfo : IRootMetadataObject
    {
        string Name { get; }
        string TriggerType { get; }
        IList<IArgumentInfo> Arguments { get; }
    }

    /// <summary>An entity's event: &lt;Event name alias description trigger&gt; with its arguments.</summary>
    public class EventInfo : MetadataObjectInfo, IEventInfo
    {
        public string TriggerType { get; set; }
        public IList<IArgumentInfo> Arguments { get; private set; }
        public override string ObjectType { get { return "Event"; } }

        internal EventInfo(XElement e)
        {
            Read(e);
            TriggerType = (string)e.Attribute("trigger") ?? "Custom";
            Arguments = ArgumentInfo.ReadAll(e);
        }
    }
}

namespace VALRELIO.Runtime.Metadata.Model.Service
{
    public interface IOperationInfo : IRootMetadataObject
    {
        string Name { get; }
        /// <summary>The returned data type; null when the operation returns nothing.</summary>
        string ReturnType { get; }
        IList<IArgumentInfo> Arguments { get; }
    }

    /// <summary>An entity's operation: &lt;Operation name alias description returns&gt; with its arguments.</summary>
    public class OperationInfo : MetadataObjectInfo, IOperationInfo
    {
        public string ReturnType { get; set; }
        public IList<IArgumentInfo> Arguments { get; private set; }
        public override string ObjectType { get { return "Operation"; } }

        internal OperationInfo(XElement e)
        {
            Read(e);
            ReturnType = (string)e.Attribute("returns");
            Arguments = ArgumentInfo.ReadAll(e);
        }
    }
}

namespace VALRELIO.Runtime.Metadata.Model.UI
{
    public interface IStateInfo : IRootMetadataObject
    {
        string Name { get; }
    }

    public interface IPageInfo : IRootMetadataObject
    {
        string Url { get; }
        IList<IStateInfo> States { get; }
    }

    public class StateInfo : MetadataObjectInfo, IStateInfo
    {
        public override string ObjectType { get { return "PageState"; } }
    }

    /// <summary>A page: &lt;Page name alias description url&gt; with its &lt;State&gt;s.</summary>
    public class PageInfo : MetadataObjectInfo, IPageInfo
    {
        public string Url { get; set; }
        public IList<IStateInfo> States { get; private set; }
        public override string ObjectType { get { return "Page"; } }

        internal PageInfo(XElement e)
        {
            Read(e);
            Url = (string)e.Attribute("url");
            States = e.Elements("State").Select(s => { StateInfo state = new StateInfo(); state.Read(s); return (IStateInfo)state; }).ToList();
        }
    }

    public static class PageUtils
    {
        /// <summary>The page's address: its url, else its full name as a path.</summary>
        public static string GetUrl(IPageInfo page)
        {
            return page.Url ?? "/" + page.FullName.Replace('.', '/') + ".aspx";
        }
    }
}

namespace VALRELIO.Runtime.Metadata.Model.BizForm
{
    /// <summary>Named extended data: the &lt;ExtData name="..."&gt; children of an element.</summary>
    public class ExtendData
    {
        private readonly Dictionary<string, string> values;

        internal ExtendData(XElement e) { values = e.Elements("ExtData").ToDictionary(x => (string)x.Attribute("name"), x => x.Value); }
        public bool HasExtendData(string name) { return values.ContainsKey(name); }
        public string GetValue(string name) { string v; return values.TryGetValue(name, out v) ? v : null; }
    }

    /// <summary>An object of a form named by its full name: namespace, name and alias.</summary>
    public class BizObjectInfo
    {
        public string Namespace { get; set; }
        public string Name { get; set; }
        public MultilingualString Alias { get; set; }

        internal BizObjectInfo(XElement e)
        {
            string fullName = (string)e.Attribute("name");
            int dot = fullName.LastIndexOf('.');
            Namespace = dot < 0 ? "" : fullName.Substring(0, dot);
            Name = fullName.Substring(dot + 1);
            Alias = new MultilingualString((string)e.Attribute("alias") ?? Name);
        }
    }

    public interface IBizEntityInfo
    {
        string Namespace { get; }
        string Name { get; }
        MultilingualString Alias { get; }
        IList<IBizEntityInfo> DetailEntities { get; }
    }

    /// <summary>The form's master entity (&lt;MasterEntity&gt;) or a detail entity (&lt;DetailEntity&gt;) under it.</summary>
    public class BizEntityInfo : BizObjectInfo, IBizEntityInfo
    {
        public IList<IBizEntityInfo> DetailEntities { get; private set; }

        internal BizEntityInfo(XElement e) : base(e)
        {
            DetailEntities = e.Elements("DetailEntity").Select(d => (IBizEntityInfo)new BizEntityInfo(d)).ToList();
        }
    }

    public class BizPageInfo : BizObjectInfo
    {
        internal BizPageInfo(XElement e) : base(e) { }
    }

    public enum BizActivityType { UserTask, ServiceTask }

    /// <summary>
    /// An activity of a form: &lt;Activity name alias type flowNodeType object pageState operation url enabled&gt;;
    /// object is the page (user task) or the entity (service task) it works on.
    /// </summary>
    public class BizActivityInfo : MetadataObjectInfo
    {
        public BizActivityType ActivityType { get; set; }
        public string FlowNodeType { get; set; }
        public string MetadataObjectName { get; set; }
        public string PageState { get; set; }
        public string OperationName { get; set; }
        public string Url { get; set; }
        public bool Enabled { get; set; }
        public ExtendData ExtData { get; private set; }
        public override string ObjectType { get { return "Activity"; } }

        internal BizActivityInfo(XElement e)
        {
            Read(e);
            ActivityType = (string)e.Attribute("type") == "ServiceTask" ? BizActivityType.ServiceTask : BizActivityType.UserTask;
            FlowNodeType = (string)e.Attribute("flowNodeType");
            MetadataObjectName = (string)e.Attribute("object");
            PageState = (string)e.Attribute("pageState");
            OperationName = (string)e.Attribute("operation");
            Url = (string)e.Attribute("url");
            Enabled = (bool?)e.Attribute("enabled") ?? true;
            ExtData = new ExtendData(e);
        }
    }

    /// <summary>An event the form listens to: &lt;Event entity="..." name="..."/&gt;, an event of one of the entities.</summary>
    public class BizEventInfo
    {
        private readonly MetadataEngine engine;
        private readonly string entity, name;

        internal BizEventInfo(MetadataEngine engine, XElement e) { this.engine = engine; entity = (string)e.Attribute("entity"); name = (string)e.Attribute("name"); }

        public IEventInfo TargetEvent
        {
            get
            {
                IEntityInfo info = engine.TryGetObject<IEntityInfo>(entity);
                return info == null ? null : info.GetAllEvents().FirstOrDefault(v => v.Name == name);
            }
        }
    }

    /// <summary>A business form: &lt;BizForm name alias&gt; with its master entity, pages, activities, events and extended data.</summary>
    public class BizFormInfo : MetadataObjectInfo
    {
        public ExtendData ExtData { get; private set; }
        public IBizEntityInfo MasterEntity { get; private set; }
        public IList<BizPageInfo> Pages { get; private set; }
        public IList<BizActivityInfo> Activities { get; private set; }
        public IList<BizEventInfo> Events { get; private set; }
        public override string ObjectType { get { return "BizForm"; } }

        internal BizFormInfo(MetadataEngine engine, XElement e)
        {
            Read(e);
            ExtData = new ExtendData(e);
            XElement master = e.Element("MasterEntity");
            MasterEntity = master == null ? null : new BizEntityInfo(master);
            Pages = e.Elements("Page").Select(p => new BizPageInfo(p)).ToList();
            Activities = e.Elements("Activity").Select(a => new BizActivityInfo(a)).ToList();
            Events = e.Elements("Event").Select(v => new BizEventInfo(engine, v)).ToList();
        }
    }
}
