// Stand-in for Android: Org.Json (JSONObject, JSONArray, JSONException), kept as ordered maps/lists and
// written out with System.Text.Json.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Android.Runtime;

namespace Org.Json
{
    public class JSONException : Java.Lang.Exception
    {
        public JSONException(string s) : base(s) { }
    }

    public class JSONObject : Java.Lang.Object
    {
        private readonly List<KeyValuePair<string, object>> map = new List<KeyValuePair<string, object>>();

        public JSONObject() { }

        public JSONObject(IDictionary copyFrom)
        {
            if (copyFrom == null) return;
            foreach (DictionaryEntry e in copyFrom)
                Put((string)e.Key ?? throw new Java.Lang.NullPointerException("key == null"), Wrap(e.Value));
        }

        public JSONObject(string json)
        {
            try
            {
                using var doc = JsonDocument.Parse(json);
                if (doc.RootElement.ValueKind != JsonValueKind.Object) throw new JSONException("Value " + json + " cannot be converted to JSONObject");
                foreach (var p in doc.RootElement.EnumerateObject()) Put(p.Name, FromElement(p.Value));
            }
            catch (JsonException e) { throw new JSONException(e.Message); }
        }

        protected JSONObject(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal static object FromElement(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    var o = new JSONObject();
                    foreach (var p in e.EnumerateObject()) o.Put(p.Name, FromElement(p.Value));
                    return o;
                case JsonValueKind.Array:
                    var a = new JSONArray();
                    foreach (var v in e.EnumerateArray()) a.Put(FromElement(v));
                    return a;
                case JsonValueKind.String: return e.GetString();
                case JsonValueKind.Number: return e.TryGetInt32(out var i) ? i : e.TryGetInt64(out var l) ? (object)l : e.GetDouble();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                default: return null;
            }
        }

        internal static object Wrap(object o)
        {
            if (o == null || o is JSONObject || o is JSONArray || o is string || o is bool || o is int || o is long || o is double || o is float) return o;
            if (o is IDictionary d) return new JSONObject(d);
            if (o is IEnumerable e) { var a = new JSONArray(); foreach (var x in e) a.Put(Wrap(x)); return a; }
            if (o is DateTime dt) return dt.ToString("o");
            if (o.GetType().IsPrimitive || o is decimal) return Convert.ToDouble(o);
            return o.ToString();
        }

        private int IndexOf(string name) => map.FindIndex(kv => kv.Key == name);

        public int Length() => map.Count;
        public bool Has(string name) => IndexOf(name) >= 0;
        public bool IsNull(string name) { var i = IndexOf(name); return i < 0 || map[i].Value == null; }
        public IEnumerator<string> Keys() => map.Select(kv => kv.Key).ToList().GetEnumerator();
        public JSONArray Names() { if (map.Count == 0) return null; var a = new JSONArray(); foreach (var kv in map) a.Put(kv.Key); return a; }
        public Java.Lang.Object Remove(string name)
        {
            var i = IndexOf(name);
            if (i < 0) return null;
            var v = map[i].Value;
            map.RemoveAt(i);
            return v as Java.Lang.Object;
        }

        private JSONObject PutValue(string name, object value)
        {
            if (name == null) throw new JSONException("Names must be non-null");
            var i = IndexOf(name);
            if (value == null) { if (i >= 0) map.RemoveAt(i); return this; }
            var kv = new KeyValuePair<string, object>(name, value);
            if (i >= 0) map[i] = kv; else map.Add(kv);
            return this;
        }

        public JSONObject Put(string name, bool value) => PutValue(name, value);
        public JSONObject Put(string name, int value) => PutValue(name, value);
        public JSONObject Put(string name, long value) => PutValue(name, value);
        public JSONObject Put(string name, double value) => PutValue(name, value);
        public JSONObject Put(string name, Java.Lang.Object value) => PutValue(name, value);
        public JSONObject Put(string name, string value) => PutValue(name, value);
        internal JSONObject Put(string name, object value) => PutValue(name, value);

        private object Value(string name)
        {
            var i = IndexOf(name);
            if (i < 0) throw new JSONException("No value for " + name);
            return map[i].Value;
        }

        private object OptValue(string name) { var i = IndexOf(name); return i < 0 ? null : map[i].Value; }

        public string GetString(string name) => Value(name) is var v && v is string s ? s : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
        public int GetInt(string name) => Convert.ToInt32(Value(name), System.Globalization.CultureInfo.InvariantCulture);
        public long GetLong(string name) => Convert.ToInt64(Value(name), System.Globalization.CultureInfo.InvariantCulture);
        public double GetDouble(string name) => Convert.ToDouble(Value(name), System.Globalization.CultureInfo.InvariantCulture);
        public bool GetBoolean(string name) => Value(name) is bool b ? b : Value(name) is string s && bool.TryParse(s, out var p) ? p : throw new JSONException("Value at " + name + " is not a boolean");
        public JSONObject GetJSONObject(string name) => Value(name) as JSONObject ?? throw new JSONException("Value at " + name + " is not a JSONObject");
        public JSONArray GetJSONArray(string name) => Value(name) as JSONArray ?? throw new JSONException("Value at " + name + " is not a JSONArray");

        public string OptString(string name) => OptString(name, string.Empty);
        public string OptString(string name, string fallback) => OptValue(name) is object v ? Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture) : fallback;
        public int OptInt(string name) => OptInt(name, 0);
        public int OptInt(string name, int fallback) { try { return OptValue(name) is object v ? Convert.ToInt32(v, System.Globalization.CultureInfo.InvariantCulture) : fallback; } catch (FormatException) { return fallback; } }
        public long OptLong(string name) { try { return OptValue(name) is object v ? Convert.ToInt64(v, System.Globalization.CultureInfo.InvariantCulture) : 0; } catch (FormatException) { return 0; } }
        public bool OptBoolean(string name) => OptValue(name) is bool b && b;
        public bool OptBoolean(string name, bool fallback) => OptValue(name) is bool b ? b : fallback;
        public JSONObject OptJSONObject(string name) => OptValue(name) as JSONObject;
        public JSONArray OptJSONArray(string name) => OptValue(name) as JSONArray;

        internal void Write(Utf8JsonWriter w)
        {
            w.WriteStartObject();
            foreach (var kv in map) { w.WritePropertyName(kv.Key); WriteValue(w, kv.Value); }
            w.WriteEndObject();
        }

        internal static void WriteValue(Utf8JsonWriter w, object v)
        {
            switch (v)
            {
                case null: w.WriteNullValue(); break;
                case JSONObject o: o.Write(w); break;
                case JSONArray a: a.Write(w); break;
                case bool b: w.WriteBooleanValue(b); break;
                case int i: w.WriteNumberValue(i); break;
                case long l: w.WriteNumberValue(l); break;
                case double d: w.WriteNumberValue(d); break;
                case float f: w.WriteNumberValue(f); break;
                default: w.WriteStringValue(v.ToString()); break;
            }
        }

        internal static string Serialize(Action<Utf8JsonWriter> write)
        {
            using var ms = new System.IO.MemoryStream();
            using (var w = new Utf8JsonWriter(ms, new JsonWriterOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
                write(w);
            return System.Text.Encoding.UTF8.GetString(ms.ToArray());
        }

        public override string ToString() => Serialize(Write);
    }

    public class JSONArray : Java.Lang.Object
    {
        private readonly List<object> values = new List<object>();

        public JSONArray() { }
        public JSONArray(string json)
        {
            try
            {
                using var doc = JsonDocument.Parse(json);
                if (doc.RootElement.ValueKind != JsonValueKind.Array) throw new JSONException("Value " + json + " cannot be converted to JSONArray");
                foreach (var v in doc.RootElement.EnumerateArray()) values.Add(JSONObject.FromElement(v));
            }
            catch (JsonException e) { throw new JSONException(e.Message); }
        }
        public JSONArray(ICollection copyFrom) { if (copyFrom != null) foreach (var v in copyFrom) values.Add(JSONObject.Wrap(v)); }
        protected JSONArray(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int Length() => values.Count;
        public JSONArray Put(bool value) { values.Add(value); return this; }
        public JSONArray Put(int value) { values.Add(value); return this; }
        public JSONArray Put(long value) { values.Add(value); return this; }
        public JSONArray Put(double value) { values.Add(value); return this; }
        public JSONArray Put(Java.Lang.Object value) { values.Add(value); return this; }
        public JSONArray Put(string value) { values.Add(value); return this; }
        internal JSONArray Put(object value) { values.Add(value); return this; }

        private object Value(int index) => index >= 0 && index < values.Count ? values[index] : throw new JSONException("Index " + index + " out of range [0.." + values.Count + ")");

        public string GetString(int index) => Convert.ToString(Value(index), System.Globalization.CultureInfo.InvariantCulture);
        public int GetInt(int index) => Convert.ToInt32(Value(index), System.Globalization.CultureInfo.InvariantCulture);
        public JSONObject GetJSONObject(int index) => Value(index) as JSONObject ?? throw new JSONException("Value at " + index + " is not a JSONObject");
        public JSONArray GetJSONArray(int index) => Value(index) as JSONArray ?? throw new JSONException("Value at " + index + " is not a JSONArray");
        public JSONObject OptJSONObject(int index) => index >= 0 && index < values.Count ? values[index] as JSONObject : null;
        public string OptString(int index) => index >= 0 && index < values.Count ? Convert.ToString(values[index], System.Globalization.CultureInfo.InvariantCulture) : string.Empty;

        internal void Write(Utf8JsonWriter w)
        {
            w.WriteStartArray();
            foreach (var v in values) JSONObject.WriteValue(w, v);
            w.WriteEndArray();
        }

        public override string ToString() => JSONObject.Serialize(Write);
    }
}
