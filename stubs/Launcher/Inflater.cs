// Android's layout and menu inflation for the launcher: a layout id is looked up in the resource table, its XML
// read, and each element made into the view class it names (framework short names, AndroidX/Material full names,
// the project's own views by their Java names), with android:id, text, hint, visibility, enabled and checked set,
// <include> and <view class=...> followed, children added in order. Menu XML gives menu items by id and title.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Zaldazo.Launcher
{
    public sealed class Inflater
    {
        static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        readonly ResourceTable resources;
        readonly Func<IEnumerable<Assembly>> assemblies;
        readonly ConcurrentDictionary<string, XElement> documents = new ConcurrentDictionary<string, XElement>();
        Dictionary<string, Type> viewTypes;
        Dictionary<string, List<Type>> viewTypesBySimpleName;

        public Inflater(ResourceTable resources, Func<IEnumerable<Assembly>> assemblies)
        {
            this.resources = resources;
            this.assemblies = assemblies;
        }

        /// <summary>LayoutInflater.Resolver: the view tree of a layout (not yet added to <paramref name="root"/>), or null if unknown.</summary>
        public View Inflate(Context context, int layoutId, ViewGroup root)
        {
            var file = resources.FileOf("layout", layoutId);
            if (file == null) return null;
            var xml = documents.GetOrAdd(file, f => XElement.Load(f));
            var view = Create(xml, context, root);
            return view;
        }

        /// <summary>MenuInflater.Resolver: adds the menu's items (id, title, visibility) to <paramref name="menu"/>.</summary>
        public void InflateMenu(Context context, int menuId, IMenu menu)
        {
            var file = resources.FileOf("menu", menuId);
            if (file == null || menu == null) return;
            var xml = documents.GetOrAdd(file, f => XElement.Load(f));
            // Every <item> anywhere in the menu, including those inside <group> and submenus, is
            // added flat at group 0 and order 0 with only id, title and visible read, unlike
            // Android's MenuInflater, which builds groups and submenus and reads order, icon,
            // checkable and enabled.
            foreach (var item in xml.Descendants("item"))
            {
                var id = IdOf((string)item.Attribute(AndroidNs + "id"));
                var title = resources.Text((string)item.Attribute(AndroidNs + "title"));
                var added = menu.Add(0, id, 0, title == null ? null : new Java.Lang.String(title));
                if ((string)item.Attribute(AndroidNs + "visible") == "false") added.SetVisible(false);
            }
        }

        /// <summary>The id an android:id value names (@+id/x, @id/x, @android:id/x), 0 for none.</summary>
        public int IdOf(string value)
        {
            if (string.IsNullOrEmpty(value)) return 0;
            var slash = value.IndexOf('/');
            var name = slash >= 0 ? value.Substring(slash + 1) : value;
            if (value.StartsWith("@android:id/"))
            {
                var field = typeof(Android.Resource.Id).GetField(char.ToUpperInvariant(name[0]) + name.Substring(1), BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
                return field != null ? (int)field.GetValue(null) : 0;
            }
            return resources.IdOf("id", name);
        }

        View Create(XElement e, Context context, ViewGroup parent)
        {
            var tag = e.Name.LocalName;
            if (tag == "include")
            {
                var layout = (string)e.Attribute("layout");
                var included = layout != null && layout.StartsWith("@layout/") ? resources.IdOf("layout", layout.Substring(8)) : 0;
                // A missing or unknown include layout gives an empty FrameLayout in this stub,
                // while Android's LayoutInflater throws an InflateException.
                var view = (included != 0 ? Inflate(context, included, parent) : null) ?? new FrameLayout(context);
                ApplyCommon(view, e);
                return view;
            }
            if (tag == "view") tag = (string)e.Attribute("class") ?? "View";
            // An unknown class, and a <merge> root, become a plain View or FrameLayout here, while
            // Android throws on an unknown class and adds a merge's children straight to the
            // parent.
            var type = ViewType(tag) ?? (e.HasElements ? typeof(FrameLayout) : typeof(View));
            View v;
            try
            {
                v = Construct(type, context, new XmlAttributes(e, this));
            }
            catch (Exception ex)
            {
                var inner = ex is TargetInvocationException tie && tie.InnerException != null ? tie.InnerException : ex;
                throw new InvalidOperationException("Binary XML file: Error inflating class " + tag + ": " + inner.Message, inner);
            }
            v.LayoutParameters = Params(parent, e);
            ApplyCommon(v, e);
            var onClick = (string)e.Attribute(AndroidNs + "onClick");
            if (onClick != null) v.SetOnClickListener(new DeclaredOnClickListener(v, onClick));
            if (v is TextView tv)
            {
                var text = resources.Text((string)e.Attribute(AndroidNs + "text"));
                if (text != null) tv.Text = text;
                var hint = resources.Text((string)e.Attribute(AndroidNs + "hint"));
                if (hint != null) tv.Hint = hint;
            }
            if (v is CompoundButton cb && (string)e.Attribute(AndroidNs + "checked") == "true") cb.Checked = true;
            if (v is ViewStub stub)
            {
                var layout = (string)e.Attribute(AndroidNs + "layout");
                if (layout != null && layout.StartsWith("@layout/")) stub.LayoutResource = resources.IdOf("layout", layout.Substring(8));
                var inflatedId = IdOf((string)e.Attribute(AndroidNs + "inflatedId"));
                if (inflatedId != 0) stub.InflatedId = inflatedId;
            }
            if (v is ViewGroup group)
            {
                foreach (var child in e.Elements())
                {
                    // <requestFocus> is skipped here, while Android gives focus to the parent.
                    if (child.Name.LocalName == "requestFocus") continue;
                    var childView = Create(child, context, group);
                    group.AddView(childView);
                }
            }
            var finish = v.GetType().GetMethod("OnFinishInflate", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, Type.EmptyTypes, null);
            finish?.Invoke(v, null);
            return v;
        }

        void ApplyCommon(View v, XElement e)
        {
            var id = IdOf((string)e.Attribute(AndroidNs + "id"));
            if (id != 0) v.Id = id;
            switch ((string)e.Attribute(AndroidNs + "visibility"))
            {
                case "gone": v.Visibility = ViewStates.Gone; break;
                case "invisible": v.Visibility = ViewStates.Invisible; break;
                case "visible": v.Visibility = ViewStates.Visible; break;
            }
            if ((string)e.Attribute(AndroidNs + "enabled") == "false") v.Enabled = false;
            var tag = (string)e.Attribute(AndroidNs + "tag");
            if (tag != null) v.Tag = new Java.Lang.String(resources.Text(tag) ?? tag);
            var description = (string)e.Attribute(AndroidNs + "contentDescription");
            if (description != null) v.ContentDescription = resources.Text(description);
        }

        // The parent's own LayoutParams kind (LinearLayout.LayoutParams, ...), sized from layout_width/height.
        static ViewGroup.LayoutParams Params(ViewGroup parent, XElement e)
        {
            // Only width and height are set here, while Android's generateLayoutParams also reads
            // margins, gravity and weight and throws when layout_width or layout_height is absent;
            // a missing size here becomes wrap_content.
            int width = Size((string)e.Attribute(AndroidNs + "layout_width")), height = Size((string)e.Attribute(AndroidNs + "layout_height"));
            for (var t = parent?.GetType(); t != null && t != typeof(View); t = t.BaseType)
            {
                var lp = t.GetNestedType("LayoutParams", BindingFlags.Public);
                var ctor = lp?.GetConstructor(new[] { typeof(int), typeof(int) });
                if (ctor != null && typeof(ViewGroup.LayoutParams).IsAssignableFrom(lp) && !lp.IsAbstract)
                    return (ViewGroup.LayoutParams)ctor.Invoke(new object[] { width, height });
            }
            return new ViewGroup.LayoutParams(width, height);
        }

        /// <summary>
        /// Any dimension is multiplied by a fixed 3, whatever its unit, so "16dp" and "16px" both
        /// give 48, while Android scales dp and sp by the display density and leaves px as it is.
        /// </summary>
        static int Size(string value) => value switch
        {
            "match_parent" or "fill_parent" => ViewGroup.LayoutParams.MatchParent,
            "wrap_content" or null => ViewGroup.LayoutParams.WrapContent,
            _ => int.TryParse(new string(value.TakeWhile(c => char.IsDigit(c) || c == '-').ToArray()), out var n) ? n * 3 : ViewGroup.LayoutParams.WrapContent,
        };

        static View Construct(Type type, Context context, IAttributeSet attrs)
        {
            var withAttrs = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(Context), typeof(IAttributeSet) }, null);
            if (withAttrs != null) return (View)withAttrs.Invoke(new object[] { context, attrs });
            var plain = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(Context) }, null);
            if (plain != null) return (View)plain.Invoke(new object[] { context });
            throw new MissingMethodException(type.FullName + " has no (Context, IAttributeSet) or (Context) constructor");
        }

        /// <summary>The view class a layout element names, or null.</summary>
        public Type ViewType(string tag)
        {
            if (viewTypes == null) IndexViewTypes();
            if (!tag.Contains('.'))
            {
                foreach (var pkg in new[] { "android.widget.", "android.view.", "android.webkit." })
                    if (viewTypes.TryGetValue(pkg + tag, out var framework)) return framework;
            }
            if (viewTypes.TryGetValue(tag, out var t)) return t;
            if (tag.StartsWith("com.", StringComparison.OrdinalIgnoreCase) && viewTypes.TryGetValue(tag.Substring(4), out t)) return t;
            var simple = tag.Substring(tag.LastIndexOf('.') + 1);
            if (viewTypesBySimpleName.TryGetValue(simple, out var candidates) && candidates.Count == 1) return candidates[0];
            if (indexedAssemblies != AppDomain.CurrentDomain.GetAssemblies().Length)
            {
                IndexViewTypes();
                return ViewType(tag);
            }
            if (warned.Add(tag)) Console.Error.WriteLine("launcher: no view class for <" + tag + ">; a plain View (FrameLayout if it has children) stands in its place");
            return null;
        }

        readonly HashSet<string> warned = new HashSet<string>();
        int indexedAssemblies;

        void IndexViewTypes()
        {
            indexedAssemblies = AppDomain.CurrentDomain.GetAssemblies().Length;
            var byName = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
            var bySimple = new Dictionary<string, List<Type>>(StringComparer.Ordinal);
            foreach (var asm in assemblies())
            {
                IEnumerable<Type> types;
                try { types = asm.GetTypes(); }
                catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(x => x != null); }
                foreach (var t in types)
                {
                    if (!t.IsClass || t.IsAbstract || t.IsGenericTypeDefinition || !typeof(View).IsAssignableFrom(t)) continue;
                    var reg = t.GetCustomAttribute<RegisterAttribute>(false);
                    if (reg != null) byName.TryAdd(reg.Name.Replace('/', '.').Replace('$', '.'), t);
                    if (!t.IsNested && t.Namespace != null) byName.TryAdd(t.Namespace.ToLowerInvariant() + "." + t.Name, t);
                    if (t.FullName != null) byName.TryAdd(t.FullName.Replace('+', '.'), t);
                    if (!bySimple.TryGetValue(t.Name, out var list)) bySimple[t.Name] = list = new List<Type>();
                    list.Add(t);
                }
            }
            viewTypes = byName;
            viewTypesBySimpleName = bySimple;
        }

        /// <summary>The element's attributes, as a custom view's constructor reads them.</summary>
        sealed class XmlAttributes : Java.Lang.Object, IAttributeSet
        {
            readonly XElement element;
            readonly Inflater owner;

            public XmlAttributes(XElement element, Inflater owner) { this.element = element; this.owner = owner; }

            public int AttributeCount => element.Attributes().Count(a => !a.IsNamespaceDeclaration);

            /// <summary>
            /// A name with no attribute in the given namespace falls back to the first attribute of
            /// that local name in any namespace, while Android matches the namespace exactly.
            /// </summary>
            public string GetAttributeValue(string @namespace, string name)
                => (string)(@namespace == null ? element.Attribute(name) : element.Attribute(XName.Get(name, @namespace)))
                   ?? (string)element.Attributes().FirstOrDefault(a => !a.IsNamespaceDeclaration && a.Name.LocalName == name);

            public int GetAttributeResourceValue(string @namespace, string attribute, int defaultValue)
            {
                var value = GetAttributeValue(@namespace, attribute);
                if (value == null || !value.StartsWith("@")) return defaultValue;
                var slash = value.IndexOf('/');
                if (slash < 0) return defaultValue;
                var kind = value.Substring(1, slash - 1).TrimStart('+');
                var id = kind == "id" ? owner.IdOf(value) : owner.resources.IdOf(kind, value.Substring(slash + 1));
                return id != 0 ? id : defaultValue;
            }
        }
    }

    // android:onClick="name", as Android's DeclaredOnClickListener: on the first tap, the public method of that
    // (Java) name taking a View is looked up on the view's context, then its base contexts, and called.
    sealed class DeclaredOnClickListener : Java.Lang.Object, View.IOnClickListener
    {
        readonly View host;
        readonly string name;

        public DeclaredOnClickListener(View host, string name) { this.host = host; this.name = name; }

        public void OnClick(View v)
        {
            for (var context = host.Context; context != null; context = (context as ContextWrapper)?.BaseContext)
            {
                // The method is searched for on every tap and any parameter type that a View can
                // be assigned to is accepted, while Android caches the method after the first tap
                // and needs a parameter of exactly View.
                var method = context.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                    .Where(m => m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsAssignableFrom(typeof(View)))
                    .FirstOrDefault(m => (m.GetCustomAttribute<Java.Interop.ExportAttribute>()?.Name ?? m.Name) == name);
                if (method != null)
                {
                    try { method.Invoke(context, new object[] { v }); }
                    catch (TargetInvocationException e) when (e.InnerException != null) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
                    return;
                }
                if (!(context is ContextWrapper)) break;
            }
            throw new InvalidOperationException("Could not find method " + name + "(View) in a parent or ancestor Context for android:onClick attribute defined on view " + host.GetType().Name);
        }
    }
}
