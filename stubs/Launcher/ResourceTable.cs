// The launcher's view of the app's resources, as Android's resource table: ids from the generated Resource
// classes (one app-wide id space, see build/resgen.py), files from Resources/<AssemblyName>/ next to the app,
// values (strings, string arrays, colors) from their values/*.xml. Installed as the stand-in's IResourceSource.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Android.Content.Res;

namespace Zaldazo.Launcher
{
    public sealed class ResourceTable : IResourceSource
    {
        static readonly Dictionary<string, string> AaptKinds = new Dictionary<string, string>
        {
            ["Animation"] = "anim", ["Attribute"] = "attr", ["Boolean"] = "bool", ["Dimension"] = "dimen",
        };

        readonly Dictionary<string, Dictionary<string, int>> byKind = new Dictionary<string, Dictionary<string, int>>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<int, (string kind, string name)> byId = new Dictionary<int, (string, string)>();
        readonly Dictionary<string, string> files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, string> strings = new Dictionary<string, string>();
        readonly Dictionary<string, string[]> arrays = new Dictionary<string, string[]>();
        readonly Dictionary<string, string> colors = new Dictionary<string, string>();
        readonly Dictionary<string, (string parent, Dictionary<string, string> items)> styles = new Dictionary<string, (string, Dictionary<string, string>)>();

        /// <summary>Reads the Resource classes of <paramref name="assemblies"/> and the Resources/ folders under <paramref name="appDir"/>.</summary>
        public ResourceTable(string appDir, IEnumerable<Assembly> assemblies)
        {
            foreach (var asm in assemblies)
                foreach (var type in SafeTypes(asm).Where(t => t.Name == "Resource" && !t.IsNested))
                    foreach (var nested in type.GetNestedTypes())
                        foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                        {
                            var kind = AaptKinds.TryGetValue(nested.Name, out var k) ? k : nested.Name.ToLowerInvariant();
                            var id = (int)f.GetValue(null);
                            if (!byKind.TryGetValue(kind, out var names)) byKind[kind] = names = new Dictionary<string, int>(StringComparer.Ordinal);
                            names.TryAdd(f.Name, id);
                            byId.TryAdd(id, (kind, f.Name));
                        }

            // The app's own folder (the one with the manifest) overrides the libraries', as aapt's first -S does.
            var root = Path.Combine(appDir, "Resources");
            var parts = Directory.Exists(root) ? Directory.GetDirectories(root).OrderBy(d => File.Exists(Path.Combine(d, "AndroidManifest.xml")) ? 0 : 1)
                .ThenBy(d => d, StringComparer.Ordinal).ToList() : new List<string>();
            foreach (var part in parts)
                foreach (var sub in Directory.GetDirectories(part))
                {
                    // Only the plain values folder and folders without a qualifier are read, so
                    // values-de, layout-land or drawable-hdpi are skipped. Android instead picks
                    // the qualified folder that best matches the device's configuration.
                    var kind = Path.GetFileName(sub);
                    if (kind == "values")
                    {
                        foreach (var file in Directory.GetFiles(sub, "*.xml").OrderBy(f => f, StringComparer.Ordinal))
                            ReadValues(file);
                    }
                    else if (!kind.Contains('-'))
                    {
                        foreach (var file in Directory.GetFiles(sub))
                            files.TryAdd(kind + "/" + Path.GetFileNameWithoutExtension(file), file);
                    }
                }
        }

        static IEnumerable<Type> SafeTypes(Assembly asm)
        {
            try { return asm.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }

        public int IdOf(string kind, string name) => byKind.TryGetValue(kind, out var names) && names.TryGetValue(name, out var id) ? id : 0;

        /// <summary>The resource name of an id ("login_button"), or null.</summary>
        public string NameOf(int id) => byId.TryGetValue(id, out var e) ? e.name : null;

        /// <summary>The file of a layout/menu/xml resource by id, or null.</summary>
        public string FileOf(string kind, int id)
            => byId.TryGetValue(id, out var e) && e.kind == kind && files.TryGetValue(kind + "/" + e.name, out var path) ? path : null;

        void ReadValues(string file)
        {
            XElement doc;
            // A values file that is not well-formed XML is skipped silently here. With Android's
            // build tools, the build fails instead.
            try { doc = XElement.Load(file); }
            catch (System.Xml.XmlException) { return; }
            foreach (var e in doc.Elements())
            {
                var name = (string)e.Attribute("name");
                if (name == null) continue;
                switch (e.Name.LocalName)
                {
                    case "string": strings.TryAdd(name, Unescape(e.Value)); break;
                    case "string-array":
                    case "array": arrays.TryAdd(name, e.Elements("item").Select(i => Unescape(i.Value)).ToArray()); break;
                    case "color": colors.TryAdd(name, e.Value.Trim()); break;
                    case "style":
                        styles.TryAdd(name, ((string)e.Attribute("parent"), e.Elements("item").Where(i => i.Attribute("name") != null)
                            .GroupBy(i => ((string)i.Attribute("name")).Replace("android:", "")).ToDictionary(g => g.Key, g => g.First().Value.Trim())));
                        break;
                    case "item" when (string)e.Attribute("type") == "string": strings.TryAdd(name, Unescape(e.Value)); break;
                }
            }
        }

        /// <summary>Android's string rules: outer whitespace dropped, runs of blanks made one outside quotes, \n \t \' \" \\ \uXXXX.</summary>
        static string Unescape(string raw)
        {
            var sb = new StringBuilder();
            bool quoted = false, blank = false;
            for (int i = 0; i < raw.Length; i++)
            {
                char c = raw[i];
                if (c == '"') { quoted = !quoted; continue; }
                if (!quoted && char.IsWhiteSpace(c)) { blank = true; continue; }
                if (blank) { if (sb.Length > 0) sb.Append(' '); blank = false; }
                if (c == '\\' && i + 1 < raw.Length)
                {
                    char n = raw[++i];
                    if (n == 'n') sb.Append('\n');
                    else if (n == 't') sb.Append('\t');
                    else if (n == 'u' && i + 4 < raw.Length && int.TryParse(raw.Substring(i + 1, 4), NumberStyles.HexNumber, null, out var code)) { sb.Append((char)code); i += 4; }
                    else sb.Append(n);
                    continue;
                }
                sb.Append(c);
            }
            if (blank && quoted) sb.Append(' ');
            return sb.ToString();
        }

        /// <summary>The text of a layout attribute value: "@string/x" resolved, "@android:string/ok" as Android's, else the literal.</summary>
        public string Text(string value)
        {
            if (value == null) return null;
            // Only ok and cancel get their English text. Any other framework string gives its bare
            // resource name, unlike Android, which returns the framework's own localized text.
            if (value.StartsWith("@android:string/")) return value.EndsWith("/ok") ? "OK" : value.EndsWith("/cancel") ? "Cancel" : value.Substring(16);
            if (value.StartsWith("@string/")) return strings.TryGetValue(value.Substring(8), out var s) ? s : null;
            if (value.StartsWith("\\@") || value.StartsWith("\\?")) return value.Substring(1);
            return Unescape(value);
        }

        /// <summary>
        /// An id that is unknown, or that belongs to another kind, gives null here, and 0 from
        /// GetColor. Android's Resources throws Resources.NotFoundException in these cases.
        /// </summary>
        public string GetString(int id) => byId.TryGetValue(id, out var e) && e.kind == "string" && strings.TryGetValue(e.name, out var s) ? s : null;

        public string[] GetStringArray(int id)
            => byId.TryGetValue(id, out var e) && e.kind == "array" && arrays.TryGetValue(e.name, out var a) ? a : null;

        public int GetColor(int id) => byId.TryGetValue(id, out var e) && e.kind == "color" ? Color(e.name, 0) : 0;

        int Color(string name, int depth)
        {
            if (depth > 8 || !colors.TryGetValue(name, out var value)) return 0;
            if (value.StartsWith("@color/")) return Color(value.Substring(7), depth + 1);
            // Only white and black are known. Any other framework color gives 0, unlike Android,
            // which resolves all of android.R.color.
            if (value.StartsWith("@android:color/"))
                return value.Substring(15) switch { "white" => unchecked((int)0xFFFFFFFF), "black" => unchecked((int)0xFF000000), _ => 0 };
            if (!value.StartsWith("#")) return 0;
            var hex = value.Substring(1);
            if (hex.Length == 3 || hex.Length == 4) hex = string.Concat(hex.Select(ch => new string(ch, 2)));
            if (hex.Length == 6) hex = "FF" + hex;
            return uint.TryParse(hex, NumberStyles.HexNumber, null, out var argb) ? unchecked((int)argb) : 0;
        }

        /// <summary>A style's parent: its parent attribute, else the name before its last dot (Theme.X.Y -> Theme.X), else null.</summary>
        public string StyleParent(string style)
        {
            if (styles.TryGetValue(style, out var s) && s.parent != null) return s.parent.Replace("@style/", "").Replace("@android:style/", "");
            var dot = style.LastIndexOf('.');
            return dot > 0 ? style.Substring(0, dot) : null;
        }

        public IReadOnlyDictionary<string, string> StyleItems(string style)
            => styles.TryGetValue(style, out var s) ? s.items : new Dictionary<string, string>();

        public int GetIdentifier(string name, string defType, string defPackage)
        {
            if (string.IsNullOrEmpty(name)) return 0;
            var colon = name.IndexOf(':');
            if (colon >= 0) name = name.Substring(colon + 1);
            var slash = name.IndexOf('/');
            if (slash >= 0) { defType = name.Substring(0, slash); name = name.Substring(slash + 1); }
            return defType == null ? 0 : IdOf(defType, name);
        }
    }
}
