// Stand-in for the maker's platform (VALRELIO.Runtime): entities as property bags keyed by their
// property names, keys, multilingual strings and the enum classes (VALRELIOEnum + EnumFactory).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Core.Loaders;

namespace VALRELIO.Runtime.DataObject.Entity
{
    [Serializable]
    public abstract class SimpleEntity
    {
        private readonly string typeName;
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        protected SimpleEntity(string typeName) { this.typeName = typeName; }
        protected SimpleEntity(SerializationInfo info, StreamingContext context) { typeName = info.GetString("TypeName"); }

        public string GetTypeName() { return typeName; }
        public IEnumerable<string> PropertyNames { get { return Values.Keys; } }

        public object Get(string name)
        {
            object value;
            if (!Values.TryGetValue(name, out value)) return null;
            if (value is EntityReference) { value = ((EntityReference)value).Load(); Values[name] = value; }
            return value;
        }
        public void Set(string name, object value) { Values[name] = value; }

        public string GetString(string name) { object v = Get(name); return v == null ? null : Convert.ToString(v); }
        public void SetString(string name, string value) { Set(name, value); }
        public long GetLong(string name) { object v = Get(name); return v == null ? 0 : Convert.ToInt64(v); }
        public void SetLong(string name, long value) { Set(name, value); }
        public int GetInteger(string name) { object v = Get(name); return v == null ? 0 : Convert.ToInt32(v); }
        public void SetInteger(string name, int value) { Set(name, value); }
        public DateTime GetDateTime(string name) { object v = Get(name); return v == null ? DateTime.MinValue : Convert.ToDateTime(v); }
        public void SetDateTime(string name, DateTime value) { Set(name, value); }
        public byte[] GetBinary(string name) { return Get(name) as byte[]; }
        public void SetBinary(string name, byte[] value) { Set(name, value); }
        public MultilingualString GetMultilingualString(string name)
        {
            MultilingualString value = Get(name) as MultilingualString;
            if (value == null) { value = new MultilingualString(); Set(name, value); }
            return value;
        }
        public void SetMultilingualString(string name, MultilingualString value) { Set(name, value); }
        public SimpleEntity GetEntity(string name) { return Get(name) as SimpleEntity; }
        public void SetEntity(string name, SimpleEntity value) { Set(name, value); }
        public void SetEntity<T>(string name, T value) where T : SimpleEntity { Set(name, value); }

        /// <summary>Child list: loaded on first use from the entities whose reference points at this one.</summary>
        public IList<T> GetList<T>(string name) where T : SimpleEntity
        {
            object value;
            if (!Values.TryGetValue(name, out value))
            {
                value = VALRELIO.Runtime.Biz.Service.EntityStore.LoadChildren<T>(this, name);
                Values[name] = value;
            }
            return (IList<T>)value;
        }

        public override string ToString() { return typeName + Values.Count; }
    }

    [Serializable]
    public abstract class BaseEntity : SimpleEntity
    {
        protected BaseEntity(string typeName) : base(typeName) { }
        protected BaseEntity(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>A reference loaded from a row: the referenced entity's name and key, read on first use.</summary>
    internal class EntityReference
    {
        public string EntityName;
        public object Key;
        public object Load() { return VALRELIO.Runtime.Biz.Service.EntityStore.Load(EntityName, Key); }
    }

    [Serializable]
    public class LongKey
    {
        public LongKey(string typeName) { TypeName = typeName; }
        public string TypeName { get; private set; }
        public long Value { get; set; }
        public override string ToString() { return Value.ToString(); }
    }

    /// <summary>A text per culture (culture key such as zh-CN); stored as a JSON object.</summary>
    [Serializable]
    public class MultilingualString
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public MultilingualString() { }
        public MultilingualString(string value) { SetValue(SystemInfo.Instance.DefaultCultureKey, value); }

        public string GetValue(string culture)
        {
            string v;
            if (culture != null && values.TryGetValue(culture, out v)) return v;
            if (values.TryGetValue(SystemInfo.Instance.DefaultCultureKey, out v)) return v;
            return values.Values.FirstOrDefault();
        }
        public void SetValue(string culture, string value) { values[culture ?? SystemInfo.Instance.DefaultCultureKey] = value; }
        public void Set(string value, string culture) { SetValue(culture, value); }
        public string Value { get { return GetValue(null); } set { SetValue(null, value); } }
        public IDictionary<string, string> Values { get { return values; } }

        public string ToJson() { return new JObject(values.Select(p => new JProperty(p.Key, p.Value))).ToString(Newtonsoft.Json.Formatting.None); }
        public static MultilingualString FromJson(string text)
        {
            MultilingualString result = new MultilingualString();
            if (string.IsNullOrEmpty(text)) return result;
            if (!text.TrimStart().StartsWith("{")) { result.Value = text; return result; }
            foreach (JProperty p in JObject.Parse(text).Properties()) result.values[p.Name] = (string)p.Value;
            return result;
        }
        public override string ToString() { return Value; }
    }
}

namespace VALRELIO.Runtime.DataObject.Enums
{
    /// <summary>Base of the enum classes: the static instances of each class are its values.</summary>
    [Serializable]
    public abstract class VALRELIOEnum
    {
        private static readonly Dictionary<string, ArrayList> items = new Dictionary<string, ArrayList>();

        protected VALRELIOEnum(string metadataName, string name, string value, bool isDefault)
        {
            MetadataName = metadataName; Name = name; Value = value;
            lock (items)
            {
                if (!items.ContainsKey(metadataName)) items[metadataName] = new ArrayList();
                items[metadataName].Add(this);
            }
        }
        protected VALRELIOEnum(SerializationInfo info, StreamingContext context) { }

        public string MetadataName { get; private set; }
        public string Name { get; private set; }
        public string Value { get; private set; }

        protected static ArrayList InnerGetEnumItems(string metadataName)
        {
            TypeRegistry.EnsureLoaded(metadataName);
            lock (items) { ArrayList list; return items.TryGetValue(metadataName, out list) ? new ArrayList(list) : new ArrayList(); }
        }
        internal static ArrayList Items(string metadataName) { return InnerGetEnumItems(metadataName); }
        public override string ToString() { return Value; }
    }

    public static class EnumFactory
    {
        public static VALRELIOEnum ValueOf(string metadataName, string value)
        {
            VALRELIOEnum result = VALRELIOEnum.Items(metadataName).Cast<VALRELIOEnum>().FirstOrDefault(e => e.Value == value);
            if (result == null && value != null) throw new ArgumentException(string.Format("{0} has no value {1}", metadataName, value));
            return result;
        }
        public static VALRELIOEnum Parse(string metadataName, string name)
        {
            VALRELIOEnum result = VALRELIOEnum.Items(metadataName).Cast<VALRELIOEnum>().FirstOrDefault(e => e.Name == name);
            if (result == null && name != null) throw new ArgumentException(string.Format("{0} has no item {1}", metadataName, name));
            return result;
        }
    }
}

namespace VALRELIO.Runtime.Core
{
    /// <summary>The business types of the loaded assemblies, by their [Business] name.</summary>
    public static class TypeRegistry
    {
        private static Dictionary<string, List<Type>> byName;

        public static IList<Type> Find(string businessName)
        {
            Scan();
            List<Type> list;
            return byName.TryGetValue(businessName, out list) ? list : new List<Type>();
        }
        public static IEnumerable<Type> All() { Scan(); return byName.Values.SelectMany(t => t).Distinct(); }

        public static void EnsureLoaded(string businessName)
        {
            foreach (Type t in Find(businessName)) System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
        }

        public static string NameOf(Type type)
        {
            BusinessAttribute a = (BusinessAttribute)Attribute.GetCustomAttribute(type, typeof(BusinessAttribute), false);
            return a == null ? null : a.Name;
        }

        private static void Scan()
        {
            if (byName != null) return;
            var map = new Dictionary<string, List<Type>>();
            foreach (string file in System.IO.Directory.GetFiles(AppContext.BaseDirectory, "VALRELIO*.dll"))
                try { System.Reflection.Assembly.LoadFrom(file); } catch (BadImageFormatException) { }
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic && a.GetName().Name.StartsWith("VALRELIO")))
                foreach (Type t in asm.GetTypes())
                {
                    string name = NameOf(t);
                    if (name == null) continue;
                    if (!map.ContainsKey(name)) map[name] = new List<Type>();
                    map[name].Add(t);
                }
            byName = map;
        }
    }

    public class SystemInfo
    {
        private static readonly SystemInfo instance = new SystemInfo();
        public static SystemInfo Instance { get { return instance; } }
        public string DefaultCultureKey { get; set; } = "zh-CN";
        public string DefaultCulture { get { return DefaultCultureKey; } }
    }
}
