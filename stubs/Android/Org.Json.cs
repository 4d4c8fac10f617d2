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
            // Any other object becomes its ToString text, whereas Android's wrap returns null for
            // objects outside java packages.
            return o.ToString();
        }

        private int IndexOf(string name) => map.FindIndex(kv => kv.Key == name);
        public IEnumerator<string> Keys() => map.Select(kv => kv.Key).ToList().GetEnumerator();

        private JSONObject PutValue(string name, object value)
        {
            if (name == null) throw new JSONException("Names must be non-null");
            var i = IndexOf(name);
            if (value == null) { if (i >= 0) map.RemoveAt(i); return this; }
            // Doubles are not checked here. Android throws JSONException for NaN or infinity on
            // put, while here such a value is stored and later makes the writer throw in ToString.
            var kv = new KeyValuePair<string, object>(name, value);
            if (i >= 0) map[i] = kv; else map.Add(kv);
            return this;
        }
        internal JSONObject Put(string name, object value) => PutValue(name, value);

        private object Value(string name)
        {
            var i = IndexOf(name);
            if (i < 0) throw new JSONException("No value for " + name);
            return map[i].Value;
        }

        private object OptValue(string name) { var i = IndexOf(name); return i < 0 ? null : map[i].Value; }
        /// <summary>
        /// Values are turned to text with .NET rules, so true gives True and 1.0 gives 1, where
        /// Android gives true and 1.0.
        /// </summary>
        public string OptString(string name, string fallback) => OptValue(name) is object v ? Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture) : fallback;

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
            // The relaxed encoder leaves '/' as is, where Android writes it as \/.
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
        protected JSONArray(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        internal JSONArray Put(object value) { values.Add(value); return this; }

        private object Value(int index) => index >= 0 && index < values.Count ? values[index] : throw new JSONException("Index " + index + " out of range [0.." + values.Count + ")");

        internal void Write(Utf8JsonWriter w)
        {
            w.WriteStartArray();
            foreach (var v in values) JSONObject.WriteValue(w, v);
            w.WriteEndArray();
        }

        public override string ToString() => JSONObject.Serialize(Write);
    }
}
