// What shows on the phone's screen, as text: the top activity, its visible views in layout order (id name, kind,
// text), list rows as the adapter bound them, the page a pager shows, the dialogs on top, the menu and toasts.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace Zaldazo.Launcher
{
    /// <summary>One visible view: its id name (null if none), kind (class name), text, nesting in list rows, and the view.</summary>
    public sealed class ScreenView
    {
        public string Id { get; internal set; }
        public string Kind { get; internal set; }
        public string Text { get; internal set; }
        public int Depth { get; internal set; }
        public bool InDialog { get; internal set; }
        public View View { get; internal set; }
        public override string ToString() => new string(' ', 2 + Depth * 2)
            + (Kind == "row" ? "row " + Text + (Text.Contains(':') ? "" : ":") : (Id ?? "-") + " " + Kind + (Text != null ? " " + Text : ""));
    }

    public static class Screen
    {
        static Dictionary<int, string> frameworkIds;

        public static string IdName(AppLauncher launcher, int id)
        {
            if (id == View.NoId || id == 0) return null;
            var name = launcher.Resources.NameOf(id);
            if (name != null) return name;
            frameworkIds ??= typeof(Android.Resource.Id).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.FieldType == typeof(int)).GroupBy(f => (int)f.GetValue(null))
                .ToDictionary(g => g.Key, g => char.ToLowerInvariant(g.First().Name[0]) + g.First().Name.Substring(1));
            return frameworkIds.TryGetValue(id, out var fw) ? fw : "#" + id;
        }

        /// <summary>The visible views, the activity's first, then each showing dialog's (with its buttons).</summary>
        public static List<ScreenView> Collect(AppLauncher launcher)
        {
            var list = new List<ScreenView>();
            var activity = launcher.CurrentActivity;
            foreach (var root in AppLauncher.ActivityRoots(activity)) Walk(launcher, root, 0, false, list);
            foreach (var dialog in launcher.ShowingDialogs)
            {
                if (dialog.ContentView != null) Walk(launcher, dialog.ContentView, 0, true, list);
                if (DialogItems(dialog) is IReadOnlyList<string> items)
                {
                    list.Add(new ScreenView { Id = DialogList, Kind = "ListView", Text = "(" + items.Count + " rows)", InDialog = true });
                    for (int i = 0; i < items.Count; i++)
                        list.Add(new ScreenView { Kind = "row", Text = i + ": " + Quote(items[i]), Depth = 1, InDialog = true });
                }
                if (dialog is Android.App.AlertDialog alert) AlertButtons(launcher, list, w => alert.GetButton(w));
                if (dialog is AndroidX.AppCompat.App.AlertDialog compat) AlertButtons(launcher, list, w => compat.GetButton(w));
            }
            return list;
        }

        /// <summary>The id name of an alert's item list (AlertController's select_dialog_listview); `row` picks its items.</summary>
        public const string DialogList = "select_dialog_listview";

        public static IReadOnlyList<string> DialogItems(Dialog dialog)
            => (dialog as Android.App.AlertDialog)?.Items ?? (dialog as AndroidX.AppCompat.App.AlertDialog)?.Items;

        static void AlertButtons(AppLauncher launcher, List<ScreenView> list, System.Func<int, Button> button)
        {
            foreach (var which in new[] { -1, -2, -3 })
            {
                var b = button(which);
                if (b != null && b.Visibility == ViewStates.Visible)
                    list.Add(new ScreenView { Id = IdName(launcher, b.Id), Kind = "Button", Text = Quote(b.Text), View = b, InDialog = true });
            }
        }

        static void Walk(AppLauncher launcher, View v, int depth, bool inDialog, List<ScreenView> list)
        {
            if (v == null || v.Visibility != ViewStates.Visible) return;
            // A date picker dialog's picker has Android's internal id datePicker (its layout date_picker_dialog names it so).
            var id = IdName(launcher, v.Id) ?? (v is DatePicker && inDialog ? "datePicker" : null);
            var text = Describe(launcher, v);
            if (id != null || text != null)
                list.Add(new ScreenView { Id = id, Kind = v.GetType().Name, Text = text, Depth = depth, View = v, InDialog = inDialog });
            switch (v)
            {
                case AndroidX.ViewPager.Widget.ViewPager pager:
                    Walk(launcher, pager.CurrentPageView, depth + 1, inDialog, list);
                    return;
                case AndroidX.ViewPager2.Widget.ViewPager2 pager2:
                    var pages = Enumerable.Range(0, pager2.ChildCount).Select(pager2.GetChildAt).OfType<RecyclerView>().FirstOrDefault();
                    Walk(launcher, pages?.FindViewHolderForAdapterPosition(pager2.CurrentItem)?.ItemView, depth + 1, inDialog, list);
                    return;
                case RecyclerView recycler:
                    foreach (var holder in recycler.BoundHolders)
                    {
                        list.Add(new ScreenView { Kind = "row", Text = holder.AdapterPosition.ToString(), Depth = depth + 1, View = holder.ItemView, InDialog = inDialog });
                        Walk(launcher, holder.ItemView, depth + 2, inDialog, list);
                    }
                    return;
                case AbsListView listView:
                    var rows = launcher.RowsOf(listView);
                    for (int i = 0; i < rows.Count; i++)
                    {
                        list.Add(new ScreenView { Kind = "row", Text = i.ToString(), Depth = depth + 1, View = rows[i], InDialog = inDialog });
                        Walk(launcher, rows[i], depth + 2, inDialog, list);
                    }
                    return;
                case ViewGroup group:
                    for (int i = 0; i < group.ChildCount; i++)
                        Walk(launcher, group.GetChildAt(i), depth, inDialog, list);
                    return;
            }
        }

        // A tab with a custom view shows the texts in it.
        static string TextsOf(View v) => v switch
        {
            TextView t when t.Visibility == ViewStates.Visible => t.Text,
            ViewGroup g when g.Visibility == ViewStates.Visible => string.Join(" ", Enumerable.Range(0, g.ChildCount).Select(i => TextsOf(g.GetChildAt(i))).Where(x => x.Length > 0)),
            _ => "",
        };

        static string Quote(string s) => s == null ? null : "\"" + s.Replace("\n", "\\n") + "\"";

        static string Describe(AppLauncher launcher, View v)
        {
            string text = v switch
            {
                CompoundButton c => (c.Checked ? "[x] " : "[ ] ") + Quote(c.Text),
                EditText e => Quote(e.Text) + (e.Text.Length == 0 && !string.IsNullOrEmpty(e.Hint) ? " (hint " + Quote(e.Hint) + ")" : ""),
                Google.Android.Material.TextField.TextInputLayout til => string.Join(" ", new[] {
                    !string.IsNullOrEmpty(til.Hint) ? "(hint " + Quote(til.Hint) + ")" : null,
                    !string.IsNullOrEmpty(til.Error) ? "(error " + Quote(til.Error) + ")" : null }.Where(x => x != null)) is var d && d.Length > 0 ? d : null,
                TextView t => t.Text.Length > 0 || v.Id != View.NoId ? Quote(t.Text) : null,
                AndroidX.AppCompat.Widget.Toolbar bar => bar.Title != null ? Quote(bar.Title) : null,
                AbsSpinner s => s.SelectedItem != null ? Quote(s.SelectedItem.ToString()) : null,
                DatePicker picker => Quote(picker.Year + "-" + (picker.Month + 1).ToString("00") + "-" + picker.DayOfMonth.ToString("00")),
                AbsListView l => "(" + (l.Adapter?.Count ?? 0) + " rows)",
                RecyclerView r => "(" + (r.GetAdapter()?.ItemCount ?? 0) + " rows)",
                AndroidX.ViewPager.Widget.ViewPager p => p.Adapter == null ? null : "(page " + p.CurrentItem + " of " + p.Adapter.Count + ")",
                AndroidX.ViewPager2.Widget.ViewPager2 p2 => p2.Adapter == null ? null : "(page " + p2.CurrentItem + " of " + p2.Adapter.ItemCount + ")",
                Google.Android.Material.Tabs.TabLayout tabs => string.Join(" | ", Enumerable.Range(0, tabs.TabCount).Select(tabs.GetTabAt)
                    .Select(tab => Quote(tab.Text ?? TextsOf(tab.CustomView)) + (tab.IsSelected ? "*" : ""))),
                _ => null,
            };
            if (v is TextView withError && !string.IsNullOrEmpty(withError.Error)) text = (text ?? "") + " (error " + Quote(withError.Error) + ")";
            if (text != null && !v.Enabled) text += " (disabled)";
            return text;
        }

        /// <summary>
        /// The view a command names: in the topmost dialog if one shows (it takes the touches), else on the activity.
        /// "id#k" names the k-th view of that id in layout order (from 0), e.g. the list of the home feed's second section;
        /// "-#k" the k-th view printed without an id (a button the code makes, e.g. a chat bubble's).
        /// </summary>
        public static View Find(AppLauncher launcher, string id)
        {
            var views = Collect(launcher);
            var inDialog = views.Where(v => v.InDialog).ToList();
            var scope = launcher.CurrentDialog != null ? inDialog : views;
            var hash = id.LastIndexOf('#');
            if (hash > 0 && int.TryParse(id.Substring(hash + 1), out var k))
                return scope.Where(v => (v.Id ?? (v.Kind == "row" ? null : "-")) == id.Substring(0, hash) && v.View != null).Select(v => v.View).ElementAtOrDefault(k);
            var matches = scope.Where(v => v.Id == id && v.View != null).Select(v => v.View).ToList();
            // A FrameLayout stacks its children: one added later (a fragment added over another) lies on top and takes the touch.
            var found = matches.FirstOrDefault();
            foreach (var other in matches.Skip(1))
                if (Above(other, found)) found = other;
            return found ?? scope.FirstOrDefault(v => v.Id == id)?.View;
        }

        // Whether a lies over b: their nearest common parent is a FrameLayout that holds a's branch after b's.
        static bool Above(View a, View b)
        {
            var branchOfA = new Dictionary<ViewGroup, View>();
            for (View v = a; v?.Parent is ViewGroup p; v = p) branchOfA[p] = v;
            for (View v = b; v?.Parent is ViewGroup p; v = p)
                if (branchOfA.TryGetValue(p, out var ofA))
                    return p is FrameLayout && p.IndexOfChild(ofA) > p.IndexOfChild(v);
            return false;
        }

        public static string Print(AppLauncher launcher)
        {
            var sb = new StringBuilder();
            var activity = launcher.CurrentActivity;
            if (activity == null) sb.AppendLine("== (no activity of the app shows: home screen) ==");
            else
            {
                var title = (activity as AndroidX.AppCompat.App.AppCompatActivity)?.SupportActionBar?.Title ?? activity.Title;
                sb.AppendLine("== " + activity.GetType().Name + (string.IsNullOrEmpty(title) ? "" : " " + Quote(title)) + " ==");
            }
            var views = Collect(launcher);
            foreach (var v in views.Where(v => !v.InDialog)) sb.AppendLine(v.ToString());
            foreach (var dialog in launcher.ShowingDialogs)
            {
                var message = (dialog as Android.App.AlertDialog)?.Message ?? (dialog as AndroidX.AppCompat.App.AlertDialog)?.Message;
                sb.AppendLine("-- dialog " + dialog.GetType().Name + (dialog.Title != null ? " " + Quote(dialog.Title) : "") + " --");
                if (!string.IsNullOrEmpty(message)) sb.AppendLine("  " + Quote(message));
            }
            foreach (var v in views.Where(v => v.InDialog)) sb.AppendLine(v.ToString());
            var menu = launcher.CurrentMenu;
            if (menu != null && launcher.CurrentDialog == null && menu.Size() > 0)
                sb.AppendLine("menu: " + string.Join(" | ", Enumerable.Range(0, menu.Size()).Select(menu.GetItem).Where(i => i.IsVisible)
                    .Select(i => (IdName(launcher, i.ItemId) ?? "-") + (i.TitleFormatted != null ? " " + Quote(i.TitleFormatted.ToString()) : ""))));
            if (launcher.ShowingPopupMenu is PopupMenu popup && launcher.CurrentDialog == null)
                sb.AppendLine("popup: " + string.Join(" | ", Enumerable.Range(0, popup.Menu.Size()).Select(popup.Menu.GetItem).Where(i => i.IsVisible)
                    .Select(i => (IdName(launcher, i.ItemId) ?? "-") + (i.TitleFormatted != null ? " " + Quote(i.TitleFormatted.ToString()) : ""))));
            foreach (var toast in launcher.Toasts) sb.AppendLine("toast: " + Quote(toast));
            foreach (var n in launcher.Notifications)
                sb.AppendLine("notification " + n.Id + ": " + Quote(n.Notification.Title ?? "") + " " + Quote(n.Notification.Text ?? "")
                    + (n.Notification.Actions?.Length > 0 ? " actions: " + string.Join(" | ", n.Notification.Actions.Select(a => Quote(a.Title))) : ""));
            return sb.ToString();
        }
    }
}
