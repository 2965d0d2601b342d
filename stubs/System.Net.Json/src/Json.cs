// Stand-in for the System.Net.Json library (a third-party JSON DOM, not the BCL; not served by any registry):
// the parser and collections EMP reads AMP/courier answers with. Parsing is handed on to Newtonsoft.Json;
// the result is a tree of JsonObject: JsonArrayCollection (array), JsonObjectCollection (object, indexed by
// name), and value objects whose GetValue() gives a string, double, bool or null.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace System.Net.Json
{
    public abstract class JsonObject
    {
        /// <summary>이름 (객체 안의 값일 때 그 키, 아니면 "")</summary>
        public string Name { get; set; } = "";

        public abstract object GetValue();
    }

    public abstract class JsonCollection : JsonObject, IEnumerable<JsonObject>
    {
        protected readonly List<JsonObject> items = new List<JsonObject>();

        public int Count { get { return items.Count; } }

        public void Add(JsonObject item)
        {
            items.Add(item);
        }

        /// <summary>들어 있는 값들</summary>
        public override object GetValue()
        {
            return items.ToArray();
        }

        public IEnumerator<JsonObject> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    public class JsonArrayCollection : JsonCollection
    {
        public JsonObject this[int index] { get { return items[index]; } }
    }

    public class JsonObjectCollection : JsonCollection
    {
        /// <summary>이름의 값 (없으면 null)</summary>
        public JsonObject this[string name]
        {
            get { return items.FirstOrDefault(o => o.Name == name); }
        }
    }

    public class JsonStringValue : JsonObject
    {
        public string Value { get; set; }
        public override object GetValue() { return Value; }
    }

    public class JsonNumericValue : JsonObject
    {
        public double Value { get; set; }
        public override object GetValue() { return Value; }
    }

    public class JsonBooleanValue : JsonObject
    {
        public bool Value { get; set; }
        public override object GetValue() { return Value; }
    }

    public class JsonNullValue : JsonObject
    {
        public override object GetValue() { return null; }
    }

    public class JsonTextParser
    {
        /// <summary>JSON 글을 읽는다. 형식이 틀리면 FormatException.</summary>
        public JsonObject Parse(string text)
        {
            JToken token;
            try
            {
                using (var reader = new Newtonsoft.Json.JsonTextReader(new IO.StringReader(text)) { DateParseHandling = Newtonsoft.Json.DateParseHandling.None })
                    token = JToken.ReadFrom(reader);
            }
            catch (Newtonsoft.Json.JsonException ex)
            {
                throw new FormatException(ex.Message, ex);
            }
            return Convert(token, "");
        }

        static JsonObject Convert(JToken token, string name)
        {
            JsonObject result;
            switch (token.Type)
            {
                case JTokenType.Array:
                    {
                        var a = new JsonArrayCollection();
                        foreach (JToken t in (JArray)token) a.Add(Convert(t, ""));
                        result = a;
                        break;
                    }
                case JTokenType.Object:
                    {
                        var o = new JsonObjectCollection();
                        foreach (JProperty p in ((JObject)token).Properties()) o.Add(Convert(p.Value, p.Name));
                        result = o;
                        break;
                    }
                case JTokenType.Integer:
                case JTokenType.Float:
                    result = new JsonNumericValue { Value = token.Value<double>() };
                    break;
                case JTokenType.Boolean:
                    result = new JsonBooleanValue { Value = token.Value<bool>() };
                    break;
                case JTokenType.Null:
                case JTokenType.Undefined:
                    result = new JsonNullValue();
                    break;
                default:
                    result = new JsonStringValue { Value = token.ToString() };
                    break;
            }
            result.Name = name;
            return result;
        }
    }
}
