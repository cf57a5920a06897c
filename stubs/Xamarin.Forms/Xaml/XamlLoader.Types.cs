// Stand-in for Xamarin.Forms.Xaml's type and member resolution (not served here): XAML names to CLR types, properties,
// bindable properties and events; attribute strings to property values through the Forms [TypeConverter]s, then enums,
// numbers, Type, BindableProperty, static members and implicit operators.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Xamarin.Forms.Xaml
{
    internal sealed partial class XamlLoader
    {
        static readonly Dictionary<string, Type> _types = new Dictionary<string, Type>();
        static readonly Dictionary<string, Member> _members = new Dictionary<string, Member>();
        static readonly Dictionary<Type, string> _contentProperties = new Dictionary<Type, string>();
        /// <summary>
        /// x:Array resolves here to System.Array, so Construct rejects it as an abstract type; in
        /// Xamarin.Forms the same element names its ArrayExtension.
        /// </summary>
        static readonly Dictionary<string, Type> _xTypes = new Dictionary<string, Type>
        {
            ["String"] = typeof(string), ["Object"] = typeof(object), ["Boolean"] = typeof(bool), ["Byte"] = typeof(byte),
            ["Int16"] = typeof(short), ["Int32"] = typeof(int), ["Int64"] = typeof(long), ["Single"] = typeof(float),
            ["Double"] = typeof(double), ["Decimal"] = typeof(decimal), ["Char"] = typeof(char), ["TimeSpan"] = typeof(TimeSpan),
            ["DateTime"] = typeof(DateTime), ["Uri"] = typeof(Uri), ["Array"] = typeof(Array)
        };

        internal sealed class Member
        {
            public string Name;
            public PropertyInfo Property;
            public BindableProperty Bindable;
            public EventInfo Event;
            public MethodInfo StaticSetter;
            public Type Type;

            public object Get(object obj)
            {
                if (Property?.GetGetMethod() != null)
                {
                    return Property.GetValue(obj);
                }
                return Bindable != null && obj is BindableObject bindable ? bindable.GetValue(Bindable) : null;
            }
        }

        Type ElementType(XElement el)
        {
            var args = ((string)el.Attribute(XTypeArguments))?.Split(',').Select(a => TypeFromName(a.Trim(), el)).ToArray();
            var type = TypeOf(el.Name.Namespace, el.Name.LocalName, el, args?.Length ?? 0, false);
            return args == null ? type : type.MakeGenericType(args);
        }

        // "Label", "local:Foo", "x:Double" resolved with the prefixes in scope at el.
        internal Type TypeFromName(string name, XElement el, bool markup = false)
        {
            var colon = name.IndexOf(':');
            var ns = colon < 0 ? el.GetDefaultNamespace() : el.GetNamespaceOfPrefix(name.Substring(0, colon))
                ?? throw Error(el, $"Undeclared xmlns prefix in \"{name}\"");
            return TypeOf(ns, name.Substring(colon + 1), el, 0, markup);
        }

        Type TypeOf(XNamespace ns, string name, XObject at, int arity, bool markup)
        {
            return FindType(ns.NamespaceName, name, arity, markup)
                ?? throw Error(at, $"Type {name} not found in xmlns {ns.NamespaceName}");
        }

        Type FindType(string ns, string name, int arity, bool markup)
        {
            var key = $"{ns}|{name}|{arity}|{markup}|{_assembly.FullName}";
            lock (_types)
            {
                if (_types.TryGetValue(key, out var cached))
                {
                    return cached;
                }
            }
            Type found = null;
            if (ns == XUri && arity == 0 && _xTypes.TryGetValue(name, out var primitive))
            {
                found = primitive;
            }
            else
            {
                Assembly assembly;
                string[] namespaces;
                if (ns == FormsUri || ns == XUri)
                {
                    assembly = typeof(Element).Assembly;
                    namespaces = ns == XUri ? new[] { "Xamarin.Forms.Xaml" } : new[] { "Xamarin.Forms", "Xamarin.Forms.Shapes", "Xamarin.Forms.Xaml" };
                }
                else
                {
                    var parts = ns.Split(';');
                    var clr = parts[0].Substring(parts[0].IndexOf(':') + 1);
                    var assemblyName = parts.Skip(1).Select(p => p.Trim()).FirstOrDefault(p => p.StartsWith("assembly="))?.Substring(9);
                    assembly = assemblyName == null ? _assembly : LoadAssembly(assemblyName);
                    namespaces = new[] { clr };
                }
                var names = arity > 0 ? new[] { name + "`" + arity } : markup ? new[] { name + "Extension", name } : new[] { name, name + "Extension" };
                foreach (var full in names.SelectMany(n => namespaces.Select(s => s + "." + n)))
                {
                    found = assembly?.GetType(full) ?? Type.GetType(full)
                        ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(full)).FirstOrDefault(t => t != null);
                    if (found != null)
                    {
                        break;
                    }
                }
            }
            lock (_types)
            {
                _types[key] = found;
            }
            return found;
        }

        static Assembly LoadAssembly(string name)
        {
            var loaded = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == name);
            if (loaded != null)
            {
                return loaded;
            }
            try
            {
                return Assembly.Load(new AssemblyName(name));
            }
            catch (Exception)
            {
                return null;
            }
        }

        static string ContentPropertyOf(Type type)
        {
            lock (_contentProperties)
            {
                if (!_contentProperties.TryGetValue(type, out var name))
                {
                    for (var t = type; t != null && name == null; t = t.BaseType)
                    {
                        name = t.GetCustomAttributes(typeof(ContentPropertyAttribute), false).Cast<ContentPropertyAttribute>().FirstOrDefault()?.Name;
                    }
                    _contentProperties[type] = name;
                }
                return name;
            }
        }

        static PropertyInfo PropertyOf(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var property = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (property != null && property.GetIndexParameters().Length == 0)
                {
                    return property;
                }
            }
            return null;
        }

        static PropertyInfo ClrProperty(BindableProperty property)
        {
            return property == null ? null : PropertyOf(property.DeclaringType, property.PropertyName);
        }

        static BindableProperty BindableOf(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var field = t.GetField(name + "Property", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
                if (field?.GetValue(null) is BindableProperty property)
                {
                    return property;
                }
            }
            return null;
        }

        static Member MemberOf(Type type, string name)
        {
            var key = type.AssemblyQualifiedName + "|" + name;
            lock (_members)
            {
                if (!_members.TryGetValue(key, out var member))
                {
                    member = new Member { Name = name, Property = PropertyOf(type, name), Bindable = BindableOf(type, name) };
                    for (var t = type; t != null && member.Event == null; t = t.BaseType)
                    {
                        member.Event = t.GetEvent(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                    }
                    member.Type = member.Property?.PropertyType ?? member.Bindable?.ReturnType;
                    _members[key] = member;
                }
                return member;
            }
        }

        // Owner.Name: a property of obj when obj is an Owner, else an attached property (or static SetName) of Owner.
        // Platform specifics whose type or property the stand-in lacks are skipped.
        Member QualifiedMember(object obj, XNamespace ns, string owner, string name, XElement el)
        {
            var platformSpecific = ns.NamespaceName.Contains("Xamarin.Forms.PlatformConfiguration");
            var ownerType = platformSpecific ? FindType(ns.NamespaceName, owner, 0, false) : TypeOf(ns, owner, el, 0, false);
            if (ownerType == null)
            {
                return null;
            }
            if (ownerType.IsInstanceOfType(obj))
            {
                return MemberOf(obj.GetType(), name);
            }
            var member = new Member { Name = owner + "." + name, Bindable = BindableOf(ownerType, name) };
            if (member.Bindable == null)
            {
                member.StaticSetter = ownerType.GetMethods(BindingFlags.Public | BindingFlags.Static)
                    .FirstOrDefault(m => m.Name == "Set" + name && m.GetParameters().Length == 2 && m.GetParameters()[0].ParameterType.IsInstanceOfType(obj));
            }
            member.Type = member.Bindable?.ReturnType ?? member.StaticSetter?.GetParameters()[1].ParameterType;
            if (member.Type == null && !platformSpecific)
            {
                throw Error(el, $"No property, bindable property, or event found for '{owner}.{name}'");
            }
            return member.Type == null ? null : member;
        }

        // "Text" against the TargetType of the Style/Trigger above (or the element the setters apply to); "Owner.Text" against Owner.
        BindableProperty BindablePropertyFromName(string text, XElement el, Chain chain)
        {
            var dot = text.LastIndexOf('.');
            var owner = dot > 0 ? TypeFromName(text.Substring(0, dot), el) : null;
            for (var c = chain; c != null && owner == null; c = c.Parent)
            {
                if (c.Value != null && PropertyOf(c.Value.GetType(), "TargetType") is PropertyInfo p && p.PropertyType == typeof(Type) && p.GetValue(c.Value) is Type target)
                {
                    owner = target;
                }
                else if (c.Value is Element)
                {
                    owner = c.Value.GetType();
                }
            }
            var name = text.Substring(dot + 1);
            return (owner == null ? null : BindableOf(owner, name))
                ?? throw Error(el, $"Can not find a BindableProperty for {text} on {owner?.Name ?? "the target type"}");
        }

        object ConvertTo(object value, Type type, XElement el, Chain chain, PropertyInfo property)
        {
            if (type == null || value == null || type.IsInstanceOfType(value))
            {
                return value;
            }
            if (value is string text)
            {
                return FromString(text, type, el, chain, property);
            }
            var target = Nullable.GetUnderlyingType(type) ?? type;
            var implicitOperator = Implicit(value.GetType(), target);
            if (implicitOperator != null)
            {
                return implicitOperator.Invoke(null, new[] { value });
            }
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target) && !target.IsEnum)
            {
                return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
            }
            return value;
        }

        static MethodInfo Implicit(Type from, Type to)
        {
            return from.GetMethods(BindingFlags.Public | BindingFlags.Static).Concat(to.GetMethods(BindingFlags.Public | BindingFlags.Static))
                .FirstOrDefault(m => m.Name == "op_Implicit" && to.IsAssignableFrom(m.ReturnType) && m.GetParameters()[0].ParameterType.IsAssignableFrom(from));
        }

        // As Forms: the [TypeConverter] of the property, else of the type, else the loader's own conversions.
        object FromString(string value, Type type, XElement el, Chain chain, PropertyInfo property)
        {
            var inv = CultureInfo.InvariantCulture;
            var t = value.Trim();
            var u = Nullable.GetUnderlyingType(type) ?? type;
            if (u == typeof(string) || u == typeof(object))
            {
                return value;
            }
            if (u != type && t.Length == 0)
            {
                return null;
            }
            var converterType = property?.GetCustomAttribute<TypeConverterAttribute>()?.ConverterType;
            var converter = converterType != null ? (TypeConverter)Activator.CreateInstance(converterType) : TypeConverterAttribute.ConverterFor(u);
            if (converter != null)
            {
                return converter.ConvertFromInvariantString(t);
            }
            if (u.IsEnum)
            {
                return Enum.Parse(u, t.Replace('|', ','), true);
            }
            if (u == typeof(Type))
            {
                return TypeFromName(t, el);
            }
            if (u == typeof(BindableProperty))
            {
                return BindablePropertyFromName(t, el, chain);
            }
            if (u == typeof(double) && !double.TryParse(t, NumberStyles.Float, inv, out _) && Enum.TryParse<NamedSize>(t, true, out var named))
            {
                return Device.GetNamedSize(named, property?.DeclaringType ?? typeof(Label));
            }
            if (u.IsPrimitive || u == typeof(decimal))
            {
                return Convert.ChangeType(t, u, inv);
            }
            if (StaticValue(u, t, out var member))
            {
                return member; // LayoutOptions.Center, Keyboard.Numeric, ...
            }
            var fromString = Implicit(typeof(string), u);
            if (fromString != null)
            {
                return fromString.Invoke(null, new object[] { value });
            }
            throw Error(el, $"Cannot convert \"{value}\" into {type.FullName}");
        }

        static bool StaticValue(Type type, string name, out object value)
        {
            if (name.StartsWith(type.Name + ".", StringComparison.Ordinal))
            {
                name = name.Substring(type.Name.Length + 1);
            }
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy | BindingFlags.IgnoreCase;
            var field = type.GetField(name, flags);
            var property = field == null ? type.GetProperty(name, flags) : null;
            value = field?.GetValue(null) ?? property?.GetValue(null);
            return type.IsAssignableFrom(field?.FieldType ?? property?.PropertyType ?? typeof(void));
        }
    }
}
