// Stand-in for the maker's platform (VALRELIO.Runtime): the web UI layer (page controllers, pagers)
// and the Ext.Direct router: action = a controller's [Business] name, method = one of its [UIAction]
// methods, data = the positional arguments; results are written as JSON. Each call runs as one unit, in one
// database transaction: committed when the action returns, rolled back when it throws.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Enums;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.DataObject;

namespace VALRELIO.Runtime.WebUI.Controllers
{
    public interface IWebUIPager
    {
        IList Data { get; }
        int Total { get; }
        /// <summary>The rows of the page (the same as Data).</summary>
        IList Entities { get; }
    }

    public abstract partial class PageUIController
    {
        /// <summary>The page's data items: item name -> entity metadata name.</summary>
        protected virtual Dictionary<string, string> DataItems { get { return new Dictionary<string, string>(); } }
    }

    /// <summary>A file answered to the browser: its bytes and MIME type (written as JSON, the bytes in base64).</summary>
    public class VALRELIOHttpFile
    {
        public byte[] Content { get; set; }
        public string MimeType { get; set; }
    }
}

namespace VALRELIO.Runtime.UI.ExtJS
{
    using VALRELIO.Runtime.WebUI.Controllers;

    /// <summary>A page of rows with the total count, as an ExtJS store reads it.</summary>
    public class ExtJsPager : IWebUIPager
    {
        public ExtJsPager(IList data, int total) { Data = data; Total = total; }
        public IList Data { get; private set; }
        public int Total { get; private set; }
        [JsonIgnore]
        public IList Entities { get { return Data; } }
    }
}

namespace VALRELIO.Runtime.WebUI.Direct
{
    using VALRELIO.Runtime.WebUI.Controllers;

    /// <summary>Answers Ext.Direct requests (one call or a batch) with JSON.</summary>
    public static class DirectRouter
    {
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            Converters = { new EnumConverter(), new EntityConverter(), new MultilingualConverter() },
            DateFormatString = "yyyy-MM-dd HH:mm:ss",
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        };

        public static string Handle(string body)
        {
            JToken request = JToken.Parse(body);
            if (request is JArray) return new JArray(request.Select(r => Call((JObject)r))).ToString(Formatting.None);
            return Call((JObject)request).ToString(Formatting.None);
        }

        private static JObject Call(JObject request)
        {
            string action = (string)request["action"], method = (string)request["method"];
            JObject answer = new JObject { ["type"] = "rpc", ["tid"] = request["tid"], ["action"] = action, ["method"] = method };
            try
            {
                Type type = TypeRegistry.Find(action ?? "").FirstOrDefault(t => typeof(PageUIController).IsAssignableFrom(t) && !t.IsAbstract);
                if (type == null) throw new InvalidOperationException("unknown action " + action);
                JArray data = request["data"] as JArray ?? new JArray();
                MethodInfo target = type.GetMethods(BindingFlags.Public | BindingFlags.Instance)
                    .Where(m => m.Name == method && m.GetCustomAttribute<UIActionAttribute>(true) != null)
                    .OrderBy(m => Math.Abs(m.GetParameters().Length - data.Count)).FirstOrDefault();
                if (target == null) throw new InvalidOperationException("unknown method " + action + "." + method);
                JsonSerializer serializer = JsonSerializer.Create(Settings);
                object[] args = target.GetParameters().Select((p, i) => i < data.Count && data[i].Type != JTokenType.Null
                    ? data[i].ToObject(p.ParameterType, serializer) : (p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null)).ToArray();
                object result = Database.RunInTransaction(() => target.Invoke(Activator.CreateInstance(type, true), args));
                answer["result"] = new JRaw(JsonConvert.SerializeObject(result, Settings));
            }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                answer["type"] = "exception";
                answer["message"] = e.Message;
                answer["where"] = e.GetType().FullName;
            }
            return answer;
        }

        private class EnumConverter : JsonConverter
        {
            public override bool CanConvert(Type t) { return typeof(VALRELIOEnum).IsAssignableFrom(t); }
            public override void WriteJson(JsonWriter w, object value, JsonSerializer s) { w.WriteValue(((VALRELIOEnum)value).Value); }
            public override object ReadJson(JsonReader r, Type t, object existing, JsonSerializer s)
            {
                if (r.TokenType == JsonToken.Null) return null;
                return EnumFactory.ValueOf(TypeRegistry.NameOf(t), Convert.ToString(r.Value));
            }
        }

        private class MultilingualConverter : JsonConverter
        {
            public override bool CanConvert(Type t) { return t == typeof(MultilingualString); }
            public override void WriteJson(JsonWriter w, object value, JsonSerializer s) { w.WriteValue(((MultilingualString)value).Value); }
            public override object ReadJson(JsonReader r, Type t, object existing, JsonSerializer s)
            {
                return r.TokenType == JsonToken.Null ? null : new MultilingualString(Convert.ToString(r.Value));
            }
        }

        /// <summary>An entity as an object of its properties; a referenced entity as its key.</summary>
        private class EntityConverter : JsonConverter
        {
            public override bool CanRead { get { return false; } }
            public override bool CanConvert(Type t) { return typeof(SimpleEntity).IsAssignableFrom(t); }
            public override object ReadJson(JsonReader r, Type t, object existing, JsonSerializer s) { throw new NotSupportedException(); }
            public override void WriteJson(JsonWriter w, object value, JsonSerializer s)
            {
                SimpleEntity entity = (SimpleEntity)value;
                w.WriteStartObject();
                foreach (string name in entity.PropertyNames.ToList())
                {
                    object v = entity.Get(name);
                    w.WritePropertyName(name);
                    if (v is SimpleEntity) v = Biz.Service.EntityStore.ToDb(null, v);
                    else if (v is IEnumerable && !(v is string) && !(v is byte[])) v = ((IEnumerable)v).Cast<object>().Select(o => o is SimpleEntity ? Biz.Service.EntityStore.ToDb(null, o) : o).ToList();
                    s.Serialize(w, v);
                }
                w.WriteEndObject();
            }
        }
    }
}
