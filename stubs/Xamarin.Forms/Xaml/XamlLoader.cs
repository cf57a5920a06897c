// Stand-in for the runtime XAML loader of Xamarin.Forms.Xaml (not served here): builds the object tree of one .xaml.
// Elements are created top-down; an element's *.Resources property elements are applied first, then its attributes, then
// its children in order (each child is built completely before it is added to its parent). {StaticResource} looks in the
// resources of the objects above the element (innermost first, including a ResourceDictionary being built), then in
// Application.Current.Resources. OnPlatform<T>/OnIdiom<T> are replaced by their value for an Android phone, as XamlC does.
// A DataTemplate keeps its element and builds it anew, with its own name scope, each time it is used.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;

namespace Xamarin.Forms.Xaml
{
    internal sealed partial class XamlLoader
    {
        internal const string FormsUri = "http://xamarin.com/schemas/2014/forms";
        internal const string XUri = "http://schemas.microsoft.com/winfx/2009/xaml";
        /// <summary>
        /// These are fixed values, so OnPlatform and OnIdiom always give their Android or Phone
        /// value here, whatever device runs the code; Xamarin.Forms picks that value at run time
        /// from Device.RuntimePlatform and Device.Idiom.
        /// </summary>
        const string Platform = "Android";
        const string Idiom = "Phone";
        static readonly XName XKey = XName.Get("Key", XUri);
        static readonly XName XName_ = XName.Get("Name", XUri);
        static readonly XName XTypeArguments = XName.Get("TypeArguments", XUri);

        // An x:Name scope, and the x:Name references (IndicatorView="indicatorView") resolved once the scope is built.
        internal sealed class Scope : Dictionary<string, object>
        {
            public List<Action> Pending { get; } = new List<Action>();

            public void Complete()
            {
                Pending.ForEach(a => a());
                Pending.Clear();
            }
        }

        // The objects above an element, innermost first, and the name scope x:Name registers into.
        internal sealed class Chain
        {
            public Chain(object value, Chain parent, Scope scope)
            {
                Value = value;
                Parent = parent;
                Scope = scope;
            }

            public object Value { get; }
            public Chain Parent { get; }
            public Scope Scope { get; }
        }

        readonly string _file;
        readonly object _root;
        readonly Assembly _assembly;
        readonly HashSet<XNamespace> _ignorable = new HashSet<XNamespace>
        {
            "http://xamarin.com/schemas/2014/forms/design", "http://schemas.openxmlformats.org/markup-compatibility/2006"
        };

        XamlLoader(string file, object root, Assembly assembly, XElement rootElement)
        {
            _file = file;
            _root = root;
            _assembly = assembly;
            var ignorable = (string)rootElement.Attribute(XName.Get("Ignorable", "http://schemas.openxmlformats.org/markup-compatibility/2006"));
            foreach (var prefix in (ignorable ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var ns = rootElement.GetNamespaceOfPrefix(prefix);
                if (ns != null)
                {
                    _ignorable.Add(ns);
                }
            }
        }

        internal static void Load(object root, XDocument doc, string file, Assembly assembly)
        {
            var loader = new XamlLoader(file, root, assembly, doc.Root);
            var scope = new Scope();
            NameScopes.Set(root, scope);
            loader.Fill(root, doc.Root, new Chain(root, null, scope), new HashSet<XName>());
            scope.Complete();
        }

        internal XamlParseException Error(XObject at, string message, Exception inner = null)
        {
            return new XamlParseException($"{message} (in {_file})", at, inner);
        }

        void Guard(XObject at, Action action)
        {
            try
            {
                action();
            }
            catch (XamlParseException)
            {
                throw;
            }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null)
                {
                    e = e.InnerException;
                }
                if (e is XamlParseException x)
                {
                    throw x;
                }
                throw Error(at, e.Message, e);
            }
        }

        static bool IsPropertyElement(XElement e) => e.Name.LocalName.Contains(".");

        bool Ignored(XName name) => _ignorable.Contains(name.Namespace);

        // Builds the value of an object element.
        object Create(XElement el, Chain parent)
        {
            object result = null;
            Guard(el, () => result = CreateCore(el, parent));
            return result;
        }

        object CreateCore(XElement el, Chain parent)
        {
            var type = ElementType(el);
            if (type.IsGenericType && (type.GetGenericTypeDefinition() == typeof(OnPlatform<>) || type.GetGenericTypeDefinition() == typeof(OnIdiom<>)))
            {
                return Choose(el, parent, type.GetGenericArguments()[0], type.GetGenericTypeDefinition() == typeof(OnPlatform<>));
            }
            if (type == typeof(DataTemplate))
            {
                var inner = el.Elements().FirstOrDefault(e => !IsPropertyElement(e) && !Ignored(e.Name));
                if (inner == null)
                {
                    return new DataTemplate();
                }
                return new DataTemplate(() =>
                {
                    var chain = new Chain(null, parent, new Scope());
                    var view = Create(inner, chain);
                    NameScopes.Set(view, chain.Scope);
                    chain.Scope.Complete();
                    return view;
                });
            }
            var text = el.HasElements ? null : el.Value.Trim();
            if (type == typeof(string))
            {
                return text ?? "";
            }
            if (!string.IsNullOrEmpty(text) && ContentPropertyOf(type) == null)
            {
                return ConvertTo(text, type, el, parent, null);
            }
            var consumed = new HashSet<XName>();
            var obj = Construct(type, el, parent, consumed);
            Fill(obj, el, new Chain(obj, parent, parent.Scope), consumed);
            if (obj is IMarkupExtension extension)
            {
                return extension.ProvideValue(new XamlServices { Loader = this, Element = el, Chain = parent });
            }
            return obj;
        }

        object Construct(Type type, XElement el, Chain parent, HashSet<XName> consumed)
        {
            if (type.IsAbstract)
            {
                throw Error(el, $"Cannot create an instance of the abstract type {type.FullName}");
            }
            if (type.IsValueType || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
            {
                return Activator.CreateInstance(type, true);
            }
            // Style, Trigger, DataTrigger, LinearItemsLayout...: constructor parameters given by attributes of the same name.
            foreach (var ctor in type.GetConstructors().OrderBy(c => c.GetParameters().Length))
            {
                var parameters = ctor.GetParameters();
                var attributes = parameters.Select(p => el.Attributes().FirstOrDefault(a => a.Name.Namespace == XNamespace.None
                    && string.Equals(a.Name.LocalName, p.Name, StringComparison.OrdinalIgnoreCase))).ToList();
                if (attributes.All(a => a != null))
                {
                    var args = parameters.Select((p, i) => ConvertTo(Value(attributes[i].Value, el, parent), p.ParameterType, el, parent, null)).ToArray();
                    attributes.ForEach(a => consumed.Add(a.Name));
                    return ctor.Invoke(args);
                }
            }
            throw Error(el, $"No parameterless constructor found for {type.FullName}");
        }

        // Applies x:Name, attributes and children of el to obj.
        void Fill(object obj, XElement el, Chain chain, HashSet<XName> consumed)
        {
            var name = (string)el.Attribute(XName_);
            if (name != null)
            {
                Guard(el, () =>
                {
                    chain.Scope.Add(name, obj);
                    if (obj is Element element && element.StyleId == null)
                    {
                        element.StyleId = name;
                    }
                });
            }
            if (obj is ResourceDictionary dictionary && el.Attribute("Source") is XAttribute source)
            {
                consumed.Add(source.Name);
                Guard(source, () => LoadSource(dictionary, source.Value, source));
            }
            var children = el.Elements().Where(e => !Ignored(e.Name)).ToList();
            foreach (var resources in children.Where(e => IsPropertyElement(e) && e.Name.LocalName.EndsWith(".Resources")))
            {
                Guard(resources, () => SetPropertyElement(obj, resources, chain));
            }
            foreach (var attribute in el.Attributes().OrderBy(a => a.Name.LocalName == "Property" ? 0 : 1))
            {
                if (!attribute.IsNamespaceDeclaration && !consumed.Contains(attribute.Name) && attribute.Name.NamespaceName != XUri && !Ignored(attribute.Name))
                {
                    Guard(attribute, () => SetAttribute(obj, el, attribute, chain));
                }
            }
            foreach (var child in children)
            {
                if (!IsPropertyElement(child))
                {
                    var value = Create(child, chain);
                    Guard(child, () => AddContent(obj, child, value, chain));
                }
                else if (!child.Name.LocalName.EndsWith(".Resources"))
                {
                    Guard(child, () => SetPropertyElement(obj, child, chain));
                }
            }
            var text = string.Concat(el.Nodes().OfType<XText>().Select(t => t.Value)).Trim();
            if (text.Length > 0 && ContentPropertyOf(obj.GetType()) is string content)
            {
                Guard(el, () => Set(obj, MemberOf(obj.GetType(), content), text, el, chain));
            }
        }

        void LoadSource(ResourceDictionary dictionary, string source, XObject at)
        {
            var resource = XamlResources.ForSource(_assembly, source) ?? throw Error(at, $"ResourceDictionary Source \"{source}\" not found");
            var doc = XamlResources.Document(_assembly, resource);
            new XamlLoader(resource, dictionary, _assembly, doc.Root)
                .Fill(dictionary, doc.Root, new Chain(dictionary, null, new Scope()), new HashSet<XName>());
        }

        void SetAttribute(object obj, XElement el, XAttribute attribute, Chain chain)
        {
            var local = attribute.Name.LocalName;
            var dot = local.IndexOf('.');
            var member = dot < 0
                ? MemberOf(obj.GetType(), local)
                : QualifiedMember(obj, attribute.Name.Namespace == XNamespace.None ? el.GetDefaultNamespace() : attribute.Name.Namespace,
                    local.Substring(0, dot), local.Substring(dot + 1), el);
            if (member == null)
            {
                return;
            }
            if (member.Event != null && member.Property == null && member.Bindable == null)
            {
                WireEvent(obj, member.Event, attribute.Value, attribute);
                return;
            }
            Set(obj, member, Value(attribute.Value, el, chain), el, chain);
        }

        // An attribute or markup argument value: a markup extension's result, or the string ("{}" escapes a leading brace).
        object Value(string text, XElement el, Chain chain)
        {
            if (text.StartsWith("{}", StringComparison.Ordinal))
            {
                return text.Substring(2);
            }
            if (text.StartsWith("{", StringComparison.Ordinal))
            {
                var i = 0;
                return ParseMarkup(text, ref i, el, chain);
            }
            return text;
        }

        void SetPropertyElement(object obj, XElement pel, Chain chain)
        {
            var local = pel.Name.LocalName;
            var dot = local.IndexOf('.');
            var member = QualifiedMember(obj, pel.Name.Namespace, local.Substring(0, dot), local.Substring(dot + 1), pel);
            if (member == null)
            {
                return;
            }
            var values = pel.Elements().Where(e => !Ignored(e.Name)).ToList();
            if (values.Count == 0)
            {
                Set(obj, member, pel.Value.Trim(), pel, chain);
                return;
            }
            foreach (var child in values)
            {
                if (IsPropertyElement(child))
                {
                    // <OnPlatform.Platforms> inside <On> (and the like): a property element of another type stands for its content.
                    foreach (var inner in child.Elements())
                    {
                        var nested = Create(inner, chain);
                        Guard(inner, () => AddOrSet(obj, member, nested, inner, chain));
                    }
                    continue;
                }
                var value = Create(child, chain);
                Guard(child, () => AddOrSet(obj, member, value, child, chain));
            }
        }

        void AddContent(object obj, XElement child, object value, Chain chain)
        {
            if (obj is ResourceDictionary dictionary)
            {
                AddResource(dictionary, child, value);
            }
            else if (ContentPropertyOf(obj.GetType()) is string content)
            {
                AddOrSet(obj, MemberOf(obj.GetType(), content), value, child, chain);
            }
            else if (!TryAdd(obj, value))
            {
                throw Error(child, $"Can not set the content of {obj.GetType().Name} as it doesn't have a ContentPropertyAttribute");
            }
        }

        // A child of a collection property is added to the collection; a child of the property's own type replaces it.
        void AddOrSet(object obj, Member member, object value, XElement child, Chain chain)
        {
            if (member.Type != null && (value == null || !member.Type.IsInstanceOfType(value)))
            {
                var current = member.Get(obj);
                if (current == null && typeof(IEnumerable).IsAssignableFrom(member.Type) && member.Type != typeof(string) && !member.Type.IsAbstract
                    && !member.Type.IsInterface && member.Type.GetConstructor(Type.EmptyTypes) != null && !(value is IEnumerable))
                {
                    current = Activator.CreateInstance(member.Type);
                    Set(obj, member, current, child, chain);
                }
                if (current is ResourceDictionary dictionary)
                {
                    AddResource(dictionary, child, value);
                    return;
                }
                if (current is IEnumerable && !(current is string) && TryAdd(current, value))
                {
                    return;
                }
            }
            Set(obj, member, value, child, chain);
        }

        void AddResource(ResourceDictionary dictionary, XElement child, object value)
        {
            var key = (string)child.Attribute(XKey);
            if (key != null)
            {
                dictionary.Add(key, value);
            }
            else if (value is Style style)
            {
                dictionary.Add(style);
            }
            else if (value is ResourceDictionary merged)
            {
                dictionary.MergedDictionaries.Add(merged);
            }
            else
            {
                throw Error(child, "Resources in ResourceDictionary require a x:Key attribute");
            }
        }

        static bool TryAdd(object collection, object value)
        {
            if (collection is IList list && !list.IsReadOnly)
            {
                list.Add(value);
                return true;
            }
            foreach (var face in collection.GetType().GetInterfaces().Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(ICollection<>)))
            {
                if (value == null || face.GetGenericArguments()[0].IsInstanceOfType(value))
                {
                    face.GetMethod("Add").Invoke(collection, new[] { value });
                    return true;
                }
            }
            return false;
        }

        void Set(object obj, Member member, object value, XElement el, Chain chain)
        {
            if (member.Property == null && member.Bindable == null && member.StaticSetter == null)
            {
                throw Error(el, $"No property, bindable property, or event found for '{member.Name}' on {obj.GetType().Name}");
            }
            var bindable = obj as BindableObject;
            if (value is DynamicResourceReference dynamic)
            {
                if (obj is Element element && member.Bindable != null)
                {
                    element.SetDynamicResource(member.Bindable, dynamic.Key);
                    return;
                }
                if (!TryFindResource(dynamic.Key, chain, out value))
                {
                    return;
                }
            }
            if (value is BindingBase binding && ((bindable != null && member.Bindable != null) || member.Type == null || !member.Type.IsInstanceOfType(binding)))
            {
                if (bindable == null || member.Bindable == null)
                {
                    throw Error(el, $"Cannot assign property \"{member.Name}\": Property does not exist, or is not assignable, or mismatching type between value and property");
                }
                bindable.SetBinding(member.Bindable, binding);
                return;
            }
            var type = member.Type;
            var property = member.Property ?? ClrProperty(member.Bindable);
            if (member.Name == "Value" && type == typeof(object) && PropertyOf(obj.GetType(), "Property")?.GetValue(obj) is BindableProperty target)
            {
                type = target.ReturnType; // Setter.Value, Trigger.Value: typed (and converted) as the property they name
                property = ClrProperty(target);
            }
            if (value is string name && typeof(Element).IsAssignableFrom(type) && TypeConverterAttribute.ConverterFor(type) == null)
            {
                // A view named by its x:Name (Forms' ReferenceTypeConverter), set when the whole scope is built.
                var scope = chain.Scope;
                scope.Pending.Add(() => Guard(el, () => Set(obj, member, scope.TryGetValue(name, out var referenced) ? referenced
                    : throw Error(el, $"Can not find the object referenced by \"{name}\""), el, chain)));
                return;
            }
            value = ConvertTo(value, type, el, chain, property);
            if (bindable != null && member.Bindable != null && !member.Bindable.IsReadOnly)
            {
                bindable.SetValue(member.Bindable, value);
            }
            else if (member.StaticSetter != null)
            {
                member.StaticSetter.Invoke(null, new[] { obj, value });
            }
            else if (member.Property?.GetSetMethod(true) != null)
            {
                member.Property.SetValue(obj, value);
            }
            else
            {
                throw Error(el, $"Property {member.Name} of {obj.GetType().Name} is read-only");
            }
        }

        void WireEvent(object obj, EventInfo evt, string handler, XObject at)
        {
            MethodInfo method = null;
            for (var t = _root.GetType(); t != null && method == null; t = t.BaseType)
            {
                method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == handler && Delegate.CreateDelegate(evt.EventHandlerType, _root, m, false) != null);
            }
            if (method == null)
            {
                throw Error(at, $"No method {handler} with correct signature found on type {_root.GetType().FullName}");
            }
            evt.GetAddMethod(true).Invoke(obj, new object[] { Delegate.CreateDelegate(evt.EventHandlerType, _root, method) });
        }

        internal bool TryFindResource(string key, Chain chain, out object value)
        {
            for (var c = chain; c != null; c = c.Parent)
            {
                var resources = c.Value as ResourceDictionary
                    ?? (c.Value == null ? null : PropertyOf(c.Value.GetType(), "Resources")?.GetValue(c.Value) as ResourceDictionary);
                if (resources != null && resources.TryGetValue(key, out value))
                {
                    return true;
                }
            }
            value = null;
            return Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value);
        }

        // OnPlatform<T> / OnIdiom<T>: the value for an Android phone, else Default, else default(T).
        object Choose(XElement el, Chain parent, Type type, bool platform)
        {
            var ns = el.Name.Namespace;
            var owner = el.Name.LocalName;
            if (el.Attribute(platform ? Platform : Idiom) is XAttribute attribute)
            {
                return ConvertTo(Value(attribute.Value, el, parent), type, el, parent, null);
            }
            if (platform)
            {
                var ons = el.Elements().SelectMany(e => e.Name.LocalName == owner + ".Platforms" ? e.Elements() : new[] { e });
                foreach (var on in ons.Where(e => e.Name.LocalName == "On"))
                {
                    if (((string)on.Attribute("Platform") ?? "").Split(',').Any(p => p.Trim() == Platform))
                    {
                        return on.Attribute("Value") is XAttribute value
                            ? ConvertTo(Value(value.Value, on, parent), type, on, parent, null)
                            : ValueOf(on, parent, type);
                    }
                }
            }
            else if (el.Element(ns + (owner + "." + Idiom)) is XElement idiom)
            {
                return ValueOf(idiom, parent, type);
            }
            if (el.Attribute("Default") is XAttribute fallback)
            {
                return ConvertTo(Value(fallback.Value, el, parent), type, el, parent, null);
            }
            if (el.Element(ns + (owner + ".Default")) is XElement element)
            {
                return ValueOf(element, parent, type);
            }
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        // The value held by an element: its first child element (property elements are looked through) or its text.
        object ValueOf(XElement holder, Chain parent, Type type)
        {
            var child = holder.Elements().FirstOrDefault(e => !Ignored(e.Name));
            if (child == null)
            {
                return ConvertTo(holder.Value.Trim(), type, holder, parent, null);
            }
            if (IsPropertyElement(child))
            {
                return ValueOf(child, parent, type);
            }
            return ConvertTo(Create(child, parent), type, child, parent, null);
        }

        object ParseMarkup(string text, ref int i, XElement el, Chain chain)
        {
            i++;
            SkipSpaces(text, ref i);
            var start = i;
            while (i < text.Length && !char.IsWhiteSpace(text[i]) && text[i] != '}' && text[i] != ',')
            {
                i++;
            }
            var type = TypeFromName(text.Substring(start, i - start), el, true);
            var extension = Activator.CreateInstance(type) as IMarkupExtension
                ?? throw Error(el, $"{type.FullName} is not a markup extension");
            while (i < text.Length)
            {
                SkipSpaces(text, ref i);
                if (i >= text.Length || text[i] == '}')
                {
                    i++;
                    break;
                }
                if (text[i] == ',')
                {
                    i++;
                    continue;
                }
                string name = null;
                object value;
                if (text[i] == '{' || text[i] == '\'' || text[i] == '"')
                {
                    value = MarkupValue(text, ref i, el, chain);
                }
                else
                {
                    start = i;
                    while (i < text.Length && text[i] != '=' && text[i] != ',' && text[i] != '}')
                    {
                        i++;
                    }
                    value = text.Substring(start, i - start).Trim();
                    if (i < text.Length && text[i] == '=')
                    {
                        name = (string)value;
                        i++;
                        value = MarkupValue(text, ref i, el, chain);
                    }
                }
                name = name ?? ContentPropertyOf(type) ?? throw Error(el, $"{type.Name} takes no positional argument");
                Set(extension, MemberOf(type, name), value, el, chain);
            }
            return extension.ProvideValue(new XamlServices { Loader = this, Element = el, Chain = chain });
        }

        object MarkupValue(string text, ref int i, XElement el, Chain chain)
        {
            SkipSpaces(text, ref i);
            if (i < text.Length && text[i] == '{')
            {
                return ParseMarkup(text, ref i, el, chain);
            }
            if (i < text.Length && (text[i] == '\'' || text[i] == '"'))
            {
                var quote = text[i++];
                var sb = new System.Text.StringBuilder();
                for (; i < text.Length && text[i] != quote; i++)
                {
                    if (text[i] == '\\' && i + 1 < text.Length)
                    {
                        i++;
                    }
                    sb.Append(text[i]);
                }
                i++;
                return sb.ToString();
            }
            var start = i;
            while (i < text.Length && text[i] != ',' && text[i] != '}')
            {
                i++;
            }
            return text.Substring(start, i - start).Trim();
        }

        static void SkipSpaces(string text, ref int i)
        {
            while (i < text.Length && char.IsWhiteSpace(text[i]))
            {
                i++;
            }
        }
    }
}
