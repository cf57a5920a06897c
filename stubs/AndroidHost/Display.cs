// Stand-in for the phone's display and touch screen: the top page, an open popup and dialogs drawn as text lines,
// and the commands a user's fingers would give (tap, type, pick, select, scroll, toggle, back, menu).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Extended;
using Xamarin.Forms.Internals;
using ZXing.Net.Mobile.Forms;

namespace AndroidHost
{
    // Something on the screen a command can reach: its kind, the text it is found by, and what it acts on.
    sealed class Node
    {
        public string Kind;
        public string Text;
        public object Target;

        public Node(string kind, string text, object target)
        {
            Kind = kind;
            Text = text ?? "";
            Target = target;
        }
    }

    sealed class Layer
    {
        public List<string> Lines = new List<string>();
        public List<Node> Nodes = new List<Node>();
    }

    static class Display
    {
        static int _opened;

        // ---- drawing ----

        public static IEnumerable<string> Render()
        {
            var lines = new List<string>(PageLayer().Lines);
            lines.AddRange(PopupLayer()?.Lines ?? new List<string>());
            lines.AddRange(Dialogs().SelectMany(d => DialogLayer(d).Lines));
            lock (DeviceDialogs.Toasts)
            {
                // Toasts are emptied once drawn, so each appears in one render only. An Android
                // toast stays on screen for its duration, however often the screen is drawn.
                lines.AddRange(DeviceDialogs.Toasts.Select(t => "toast: " + Clean(t)));
                DeviceDialogs.Toasts.Clear();
            }
            lock (Xamarin.Essentials.Launcher.Opened)
            {
                lines.AddRange(Xamarin.Essentials.Launcher.Opened.Skip(_opened).Select(u => "opened: " + u));
                _opened = Xamarin.Essentials.Launcher.Opened.Count;
            }
            return lines;
        }

        // The pages shown, outermost first: the top modal page (else MainPage) down through stacks, tabs and flyouts.
        static List<Page> Chain()
        {
            var app = Application.Current;
            var chain = new List<Page>();
            var page = Xamarin.Forms.Internals.Screen.ModalStack(app).LastOrDefault() ?? app?.MainPage;
            while (page != null)
            {
                chain.Add(page);
                page = page is IPageContainer<Page> container ? container.CurrentPage
                    : page is FlyoutPage flyout ? (flyout.IsPresented ? flyout.Flyout : flyout.Detail) : null;
            }
            return chain;
        }

        static Layer PageLayer()
        {
            var layer = new Layer();
            var chain = Chain();
            if (chain.Count == 0)
            {
                layer.Lines.Add("== (no page)");
                return layer;
            }
            layer.Lines.Add("== " + Clean(chain.Select(p => p.Title).LastOrDefault(t => !string.IsNullOrWhiteSpace(t))));
            foreach (var tabs in chain.OfType<TabbedPage>())
            {
                layer.Lines.Add("tabs: " + string.Join(" | ", tabs.Children.Select(c => c == tabs.CurrentPage ? "*" + Clean(c.Title) + "*" : Clean(c.Title))));
                layer.Nodes.AddRange(tabs.Children.Select(c => new Node("tab", Clean(c.Title), c)));
            }
            var tools = chain.SelectMany(p => p.ToolbarItems).ToList();
            if (tools.Count > 0)
            {
                layer.Lines.Add("[toolbar: " + string.Join(" | ", tools.Select(MenuText)) + "]");
                layer.Nodes.AddRange(tools.Select(t => new Node("button", MenuText(t), t)));
            }
            foreach (var titleView in chain.Select(p => p.GetValue(NavigationPage.TitleViewProperty)).OfType<View>().Distinct())
            {
                Walk(titleView, layer);
            }
            foreach (var child in chain[chain.Count - 1].LogicalChildren)
            {
                Walk(child, layer);
            }
            return layer;
        }

        static Layer PopupLayer()
        {
            var popup = PopupNavigation.Instance.PopupStack.LastOrDefault();
            if (popup == null)
            {
                return null;
            }
            var layer = new Layer();
            layer.Lines.Add("-- popup" + (string.IsNullOrWhiteSpace(popup.Title) ? "" : ": " + Clean(popup.Title)) + " --");
            foreach (var child in popup.LogicalChildren)
            {
                Walk(child, layer);
            }
            return layer;
        }

        static List<DeviceDialog> Dialogs()
        {
            lock (DeviceDialogs.Open)
            {
                return DeviceDialogs.Open.ToList();
            }
        }

        static Layer DialogLayer(DeviceDialog dialog)
        {
            var layer = new Layer();
            layer.Lines.Add("-- dialog" + (string.IsNullOrWhiteSpace(dialog.Title) ? "" : ": " + Clean(dialog.Title)) + " --");
            if (!string.IsNullOrWhiteSpace(dialog.Message))
            {
                layer.Lines.Add(Clean(dialog.Message));
            }
            var invalid = dialog.Validate?.Invoke(dialog.Text) == false;
            if (dialog.Text != null)
            {
                layer.Lines.Add("[prompt: " + dialog.Text + "]" + (invalid ? " (invalid)" : ""));
            }
            var buttons = dialog.Buttons.Where(b => b != null).ToList();
            layer.Lines.Add(string.Join(" ", buttons.Select(b => invalid && b == dialog.Ok ? "(~" + b + "~)" : "(" + b + ")")));
            layer.Nodes.AddRange(buttons.Select(b => new Node("dialog", b, dialog)));
            return layer;
        }

        static void Walk(Element e, Layer layer)
        {
            if (e is VisualElement v && !v.IsVisible || e is Page || e is ToolbarItem || e is IGestureRecognizer || e is SwipeItem s && !s.IsVisible)
            {
                return;
            }
            switch (e)
            {
                case Label label:
                    var spans = label.FormattedText?.Spans.Where(p => !string.IsNullOrEmpty(p.Text)).ToList();
                    var text = Clean(spans?.Count > 0 ? string.Concat(spans.Select(p => p.Text)) : label.Text);
                    if (text.Length > 0)
                    {
                        layer.Lines.Add(text);
                        layer.Nodes.Add(new Node("text", text, label));
                        layer.Nodes.AddRange((spans ?? new List<Span>()).Select(p => new Node("text", Clean(p.Text), p)));
                    }
                    return;
                case InputView input:
                    var name = InputName(input) ?? layer.Nodes.LastOrDefault(n => n.Kind == "text")?.Text ?? "entry";
                    var shown = input is Entry entry && entry.IsPassword ? new string('*', (input.Text ?? "").Length) : input.Text;
                    layer.Lines.Add("[" + name + ": " + Clean(shown) + "]");
                    layer.Nodes.Add(new Node("input", name, input));
                    return;
                case Button button:
                    var caption = Clean(button.Text);
                    caption = caption.Length > 0 ? caption : ImageName(button.ImageSource) ?? button.StyleId ?? "button";
                    layer.Lines.Add(button.IsEnabled ? "(" + caption + ")" : "(~" + caption + "~)");
                    layer.Nodes.Add(new Node("button", caption, button));
                    return;
                case ImageButton imageButton:
                    var icon = ImageName(imageButton.Source) ?? imageButton.StyleId ?? "image";
                    layer.Lines.Add("(" + icon + ")");
                    layer.Nodes.Add(new Node("button", icon, imageButton));
                    return;
                case MenuItem menuItem:
                    layer.Lines.Add("(" + MenuText(menuItem) + ")");
                    layer.Nodes.Add(new Node("button", MenuText(menuItem), menuItem));
                    return;
                case Switch toggle:
                    Toggle(layer, toggle.IsToggled, toggle);
                    return;
                case CheckBox check:
                    Toggle(layer, check.IsChecked, check);
                    return;
                case Picker picker:
                    var title = Clean(picker.Title).Length > 0 ? Clean(picker.Title) : picker.StyleId ?? "picker";
                    layer.Lines.Add("<" + title + ": " + Clean(picker.SelectedItem == null ? null : picker.GetDisplayText(picker.SelectedItem)) + ">");
                    layer.Nodes.Add(new Node("picker", title, picker));
                    return;
                case WebView web:
                    layer.Lines.Add("web: " + (web.Source is UrlWebViewSource url ? url.Url : web.Source is HtmlWebViewSource ? "(html)" : ""));
                    return;
                case Image image when !(image is ZXingBarcodeImageView) && Tappable(image):
                    AddImage(layer, ImageName(image.Source), image);
                    return;
                case FFImageLoading.Forms.CachedImage cached when Tappable(cached):
                    AddImage(layer, ImageName(cached.Source), cached);
                    return;
                case ZXingBarcodeImageView barcode:
                    layer.Lines.Add("barcode: " + barcode.BarcodeValue);
                    return;
                case ListView list:
                    layer.Nodes.Add(new Node("list", list.StyleId, list));
                    foreach (var child in list.LogicalChildren)
                    {
                        if (child is Cell cell)
                        {
                            Item(cell, layer, cell.IsGroupHeader ? "# " : "- ");
                        }
                        else
                        {
                            Walk(child, layer);
                        }
                    }
                    return;
                case ItemsView items:
                    layer.Nodes.Add(new Node("list", items.StyleId, items));
                    foreach (var child in items.LogicalChildren)
                    {
                        if (child is View view && items.ItemViews.Contains(view))
                        {
                            Item(view, layer, "- ");
                        }
                        else
                        {
                            Walk(child, layer);
                        }
                    }
                    return;
                default:
                    foreach (var child in e.LogicalChildren)
                    {
                        Walk(child, layer);
                    }
                    return;
            }
        }

        static bool Tappable(Element e)
        {
            for (; e != null && !(e is Page) && !(e is Cell) && !(e is ItemsView); e = e.Parent)
            {
                if (e is View v && v.GestureRecognizers.OfType<TapGestureRecognizer>().Any() || e is SwipeItemView)
                {
                    return true;
                }
            }
            return false;
        }

        static void AddImage(Layer layer, string name, View image)
        {
            name ??= image.StyleId ?? "image";
            layer.Lines.Add("(" + name + ")");
            layer.Nodes.Add(new Node("button", name, image));
        }

        // A list item: its view's lines joined on one line; its parts stay reachable, the item after them.
        static void Item(Element item, Layer layer, string prefix)
        {
            var inner = new Layer();
            if (item is TextCell textCell)
            {
                inner.Lines.AddRange(new[] { Clean(textCell.Text), Clean(textCell.Detail) }.Where(t => t.Length > 0));
            }
            else
            {
                Walk(item is ViewCell viewCell ? viewCell.View : item, inner);
            }
            if (inner.Lines.Count == 0 || item is View v && !v.IsVisible)
            {
                return;
            }
            var line = string.Join(" | ", inner.Lines);
            layer.Lines.Add(prefix + line);
            layer.Nodes.AddRange(inner.Nodes);
            if (prefix == "- ")
            {
                layer.Nodes.Add(new Node("item", line, item));
            }
        }

        // A switch is named by the label beside it (the next one, else the one before), else its x:Name.
        static void Toggle(Layer layer, bool on, View view)
        {
            var siblings = view.Parent?.LogicalChildren.ToList() ?? new List<Element>();
            var index = siblings.IndexOf(view);
            var label = siblings.Skip(index + 1).Concat(siblings.Take(index).Reverse()).OfType<Label>().FirstOrDefault(l => l.IsVisible && Clean(l.Text).Length > 0);
            var name = label != null ? Clean(label.Text) : view.StyleId ?? (view is Switch ? "switch" : "checkbox");
            layer.Lines.Add((on ? "[x] " : "[ ] ") + name);
            layer.Nodes.Add(new Node("toggle", name, view));
        }

        // Material entries show their label, others their placeholder, else their x:Name (else the label above them).
        static string InputName(InputView input)
        {
            var label = Clean(input.GetType().GetProperty("LabelText")?.GetValue(input) as string);
            return label.Length > 0 ? label : Clean(input.Placeholder).Length > 0 ? Clean(input.Placeholder) : input.StyleId;
        }

        static string MenuText(MenuItem item)
        {
            return Clean(item.Text).Length > 0 ? Clean(item.Text) : ImageName(item.IconImageSource) ?? item.StyleId ?? "item";
        }

        static string ImageName(ImageSource source)
        {
            return source is FileImageSource file && !string.IsNullOrEmpty(file.File) ? file.File : (source as UriImageSource)?.Uri?.ToString();
        }

        // One line of text; icon-font glyphs (private use characters) shown as {Name} of the app's glyph constant.
        static string Clean(string text)
        {
            var clean = new StringBuilder();
            foreach (var c in (text ?? "").Replace("\r", "").Replace('\n', ' ').Trim())
            {
                clean.Append(c >= '\ue000' && c <= '\uf8ff' ? "{" + (Glyphs.Value.TryGetValue(c, out var name) ? name : ((int)c).ToString("X4")) + "}" : c.ToString());
            }
            return clean.ToString();
        }

        static readonly Lazy<Dictionary<char, string>> Glyphs = new Lazy<Dictionary<char, string>>(() => AppDomain.CurrentDomain.GetAssemblies()
            .Where(a => !a.IsDynamic).SelectMany(Types).Where(t => t.Namespace?.EndsWith(".Fonts") == true)
            .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static)).Where(f => f.IsLiteral && f.GetRawConstantValue() is string g && g.Length == 1)
            .GroupBy(f => ((string)f.GetRawConstantValue())[0]).ToDictionary(g => g.Key, g => g.First().Name));

        static Type[] Types(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null).ToArray();
            }
        }

        // ---- commands ----

        // What the user can touch: the top dialog, else the top popup, else the page.
        static Layer TopLayer()
        {
            var dialog = Dialogs().LastOrDefault();
            return dialog != null ? DialogLayer(dialog) : PopupLayer() ?? PageLayer();
        }

        public static string Execute(string command, Android.App.Activity activity)
        {
            var space = command.IndexOf(' ');
            var verb = space < 0 ? command : command.Substring(0, space);
            var arg = space < 0 ? "" : command.Substring(space + 1).Trim();
            var layer = TopLayer();
            switch (verb)
            {
                case "screen":
                    return null;
                case "tap":
                    return Match(layer.Nodes, arg, n => n.Kind != "list" && n.Kind != "input" && n.Kind != "picker").Any(Tap) ? null : NotFound(arg);
                case "select":
                    return Match(layer.Nodes, arg, n => n.Kind == "item").Any(n => ItemTap((Element)n.Target)) ? null : NotFound(arg);
                case "type":
                    return Type(layer, arg);
                case "pick":
                    return Pick(layer, arg);
                case "toggle":
                    return Match(layer.Nodes, arg, n => n.Kind == "toggle").Any(Tap) ? null : NotFound(arg);
                case "scroll":
                case "more":
                    return Scroll(layer, arg);
                case "back":
                    return Back(activity);
                case "menu":
                    var flyout = Chain().OfType<FlyoutPage>().FirstOrDefault();
                    if (flyout != null)
                    {
                        flyout.IsPresented = true;
                    }
                    return flyout == null ? NotFound("menu") : null;
                default:
                    return "! unknown command: " + command;
            }
        }

        static string NotFound(string text)
        {
            return "! not found: " + text;
        }

        // Exact text first, then case-insensitive contains, in screen order.
        static IEnumerable<Node> Match(List<Node> nodes, string text, Func<Node, bool> filter)
        {
            var candidates = nodes.Where(filter).ToList();
            var exact = candidates.Where(n => n.Text == text).ToList();
            return exact.Concat(candidates.Where(n => !exact.Contains(n) && n.Text.Contains(text, StringComparison.OrdinalIgnoreCase)));
        }

        // The named node whose name starts the argument (longest name first); the rest is the value.
        static Node Named(List<Node> nodes, string kind, string arg, out string value)
        {
            foreach (var comparison in new[] { StringComparison.Ordinal, StringComparison.OrdinalIgnoreCase })
            {
                var node = nodes.Where(n => n.Kind == kind && (arg.Equals(n.Text, comparison) || arg.StartsWith(n.Text + " ", comparison)))
                    .OrderByDescending(n => n.Text.Length).FirstOrDefault();
                if (node != null)
                {
                    value = arg.Length > node.Text.Length ? arg.Substring(node.Text.Length + 1) : "";
                    return node;
                }
            }
            // else the first word of the argument within a name: "type Buscar arroz" types "arroz" into "Buscar productos".
            var space = arg.IndexOf(' ');
            var word = space < 0 ? arg : arg.Substring(0, space);
            value = space < 0 ? "" : arg.Substring(space + 1);
            return nodes.FirstOrDefault(n => n.Kind == kind && word.Length > 0 && n.Text.Contains(word, StringComparison.OrdinalIgnoreCase));
        }

        static bool Tap(Node node)
        {
            switch (node.Target)
            {
                case DeviceDialog dialog:
                    if (node.Text != dialog.Ok || dialog.Validate?.Invoke(dialog.Text) != false)
                    {
                        DeviceDialogs.Answer(dialog, node.Text, dialog.Text);
                    }
                    return true;
                case Page tab when node.Kind == "tab":
                    ((TabbedPage)tab.Parent).CurrentPage = tab;
                    return true;
                case Switch toggle:
                    toggle.IsToggled = !toggle.IsToggled;
                    return true;
                case CheckBox check:
                    check.IsChecked = !check.IsChecked;
                    return true;
            }
            for (var e = node.Target as Element; e != null && !(e is Page); e = e.Parent)
            {
                switch (e)
                {
                    case Button button:
                        button.SendClicked();
                        return true;
                    case ImageButton imageButton:
                        imageButton.SendClicked();
                        return true;
                    case SwipeItem swipeItem:
                        swipeItem.OnInvoked();
                        return true;
                    case SwipeItemView swipeItemView:
                        swipeItemView.OnInvoked();
                        return true;
                    case MenuItem menuItem:
                        menuItem.Activate();
                        return true;
                }
                var taps = (e is View v ? v.GestureRecognizers : e is GestureElement g ? g.GestureRecognizers : null)?.OfType<TapGestureRecognizer>().ToList();
                if (taps?.Count > 0)
                {
                    var sender = e as View;
                    for (var p = e; sender == null && p != null; p = p.Parent)
                    {
                        sender = p as View;
                    }
                    taps.ForEach(t => t.SendTapped(sender));
                    return true;
                }
                if (ItemTap(e))
                {
                    return true;
                }
            }
            return false;
        }

        // A tap on a list item's row: selection and the item events, as the list does.
        static bool ItemTap(Element e)
        {
            if (e is Cell cell && cell.Parent is ListView list && !cell.IsGroupHeader)
            {
                list.NotifyItemTapped(cell.BindingContext);
                return true;
            }
            if (e is View view && e.Parent is ItemsView items && items.ItemViews.Contains(view))
            {
                if (items is SelectableItemsView selectable)
                {
                    selectable.NotifyItemTapped(view.BindingContext);
                }
                else if (items is CarouselView carousel)
                {
                    carousel.Position = items.ItemViews.ToList().IndexOf(view);
                }
                return true;
            }
            return false;
        }

        static string Type(Layer layer, string arg)
        {
            var dialog = Dialogs().LastOrDefault();
            if (dialog != null)
            {
                if (dialog.Text == null)
                {
                    return NotFound(arg);
                }
                dialog.Text = arg;
                return null;
            }
            var node = Named(layer.Nodes, "input", arg, out var text);
            if (node == null)
            {
                return NotFound(arg);
            }
            var input = (InputView)node.Target;
            input.Focus();
            // The text is set in one step, so TextChanged fires once with the whole value rather
            // than once per keystroke as on a device. The completion events below follow at once,
            // where a device raises them only when the user finishes with the keyboard.
            input.Text = text;
            if (input is Entry entry)
            {
                entry.SendCompleted();
            }
            else if (input is Editor editor)
            {
                editor.SendCompleted();
            }
            else if (input is SearchBar search)
            {
                search.OnSearchButtonPressed();
            }
            return null;
        }

        static string Pick(Layer layer, string arg)
        {
            var node = Named(layer.Nodes, "picker", arg, out var item);
            if (node == null)
            {
                return NotFound(arg);
            }
            var picker = (Picker)node.Target;
            var texts = picker.ItemsSource != null ? picker.ItemsSource.Cast<object>().Select(picker.GetDisplayText).ToList() : picker.Items.ToList();
            var index = texts.IndexOf(item);
            index = index >= 0 ? index : texts.FindIndex(t => t.Contains(item, StringComparison.OrdinalIgnoreCase));
            if (index < 0)
            {
                return NotFound(item);
            }
            // The index is set without any picker dialog opening, so only the selection change and
            // its bindings react.
            picker.SelectedIndex = index;
            return null;
        }

        // Scrolling a list to its end: an infinite-scroll list loads its next page.
        static string Scroll(Layer layer, string arg)
        {
            var lists = layer.Nodes.Where(n => n.Kind == "list").Select(n => (Element)n.Target).ToList();
            if (arg.Length > 0)
            {
                var owners = Match(layer.Nodes, arg, n => n.Kind == "item").Select(n => ((Element)n.Target).Parent);
                lists = lists.Where(l => l.StyleId == arg || owners.Contains(l)).ToList();
            }
            // Nothing is scrolled. The list's end is reached by calling the infinite-scroll
            // behavior or by raising RemainingItemsThresholdReached directly, where on a device
            // that event comes only once scrolling leaves RemainingItemsThreshold items or fewer
            // below the view.
            var target = lists.FirstOrDefault(l => l is ListView lv ? lv.Behaviors.OfType<InfiniteScrollBehavior>().Any()
                : ((ItemsView)l).RemainingItemsThresholdReachedCommand != null) ?? lists.FirstOrDefault();
            if (target == null)
            {
                return NotFound(arg.Length > 0 ? arg : "list");
            }
            if (target is ListView listView)
            {
                foreach (var behavior in listView.Behaviors.OfType<InfiniteScrollBehavior>())
                {
                    behavior.ScrolledToEnd().ContinueWith(t => Program.Report(t.Exception), default,
                        TaskContinuationOptions.OnlyOnFaulted, TaskScheduler.FromCurrentSynchronizationContext());
                }
            }
            else
            {
                ((ItemsView)target).SendRemainingItemsThresholdReached();
            }
            return null;
        }

        static string Back(Android.App.Activity activity)
        {
            var dialog = Dialogs().LastOrDefault();
            if (dialog != null)
            {
                // Back closes the top dialog with a null answer, as dismissing it on a device
                // does, before any popup or the activity is considered.
                DeviceDialogs.Answer(dialog, null);
                return null;
            }
            var popup = PopupNavigation.Instance.PopupStack.LastOrDefault();
            if (popup != null)
            {
                if (!popup.SendBackButtonPressed())
                {
                    PopupNavigation.Instance.PopAsync();
                }
                return null;
            }
            activity?.OnBackPressed();
            return activity?.IsFinishing == true ? "! back: the app went to the background" : null;
        }
    }
}
