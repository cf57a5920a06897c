// Stand-in for Xamarin.Forms.Xaml (not served here): the public XAML types the app and the generated code name
// (attributes, XamlParseException, markup extensions) and the name scope that x:Name fills.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml;

namespace Xamarin.Forms.Xaml
{
    /// <summary>
    /// Imitates the Xamarin.Forms XAML attributes, parse exception and markup extensions; x:Name
    /// lookups walk from an element up through its parents and search only the first one that has a
    /// registered scope.
    /// </summary>
    public enum XamlCompilationOptions
    {
        Skip = 1 << 0,
        Compile = 1 << 1
    }

    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Class, Inherited = false)]
    public sealed class XamlCompilationAttribute : Attribute
    {
        public XamlCompilationAttribute(XamlCompilationOptions xamlCompilationOptions)
        {
            XamlCompilationOptions = xamlCompilationOptions;
        }

        public XamlCompilationOptions XamlCompilationOptions { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class XamlFilePathAttribute : Attribute
    {
        public XamlFilePathAttribute([CallerFilePath] string filePath = "")
        {
            FilePath = filePath;
        }

        public string FilePath { get; }
    }

    public class XamlParseException : Exception
    {
        public XamlParseException(string message, IXmlLineInfo xmlInfo, Exception innerException = null)
            : base(xmlInfo != null && xmlInfo.HasLineInfo() ? $"Position {xmlInfo.LineNumber}:{xmlInfo.LinePosition}. {message}" : message, innerException)
        {
            XmlInfo = xmlInfo;
        }

        public IXmlLineInfo XmlInfo { get; }
    }

    public interface IMarkupExtension
    {
        object ProvideValue(IServiceProvider serviceProvider);
    }

    [ContentProperty("Path")]
    public sealed class BindingExtension : IMarkupExtension
    {
        public string Path { get; set; } = ".";
        public BindingMode Mode { get; set; } = BindingMode.Default;
        public IValueConverter Converter { get; set; }
        public string StringFormat { get; set; }
        public object Source { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // The converter parameter is always null in this stub, unlike Xamarin.Forms, whose
            // BindingExtension also has a ConverterParameter property that it passes on to the
            // Binding.
            return new Binding(Path, Mode, Converter, null, StringFormat, Source);
        }
    }

    [ContentProperty("Key")]
    public sealed class StaticResourceExtension : IMarkupExtension
    {
        public string Key { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            var site = XamlServices.Of(serviceProvider);
            if (site.Loader.TryFindResource(Key, site.Chain, out var value))
            {
                return value;
            }
            throw site.Loader.Error(site.Element, $"StaticResource not found for key {Key}");
        }
    }

    [ContentProperty("Key")]
    public sealed class DynamicResourceExtension : IMarkupExtension
    {
        public string Key { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider) => new DynamicResourceReference(Key);
    }

    internal sealed class DynamicResourceReference
    {
        public DynamicResourceReference(string key)
        {
            Key = key;
        }

        public string Key { get; }
    }

    [ContentProperty("Member")]
    public sealed class StaticExtension : IMarkupExtension
    {
        public string Member { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            var site = XamlServices.Of(serviceProvider);
            var dot = Member?.LastIndexOf('.') ?? -1;
            if (dot <= 0)
            {
                throw site.Loader.Error(site.Element, $"Syntax for x:Static is [Member=][prefix:]typeName.staticMemberName, not \"{Member}\"");
            }
            var type = site.Loader.TypeFromName(Member.Substring(0, dot), site.Element);
            var name = Member.Substring(dot + 1);
            const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.FlattenHierarchy;
            var field = type.GetField(name, flags);
            if (field != null)
            {
                return field.GetValue(null);
            }
            var property = type.GetProperty(name, flags);
            if (property != null)
            {
                return property.GetValue(null);
            }
            throw site.Loader.Error(site.Element, $"No static member found for {Member}");
        }
    }

    // {OnPlatform}: the app runs as on an Android phone; the value is converted to the property's type when set.
    [ContentProperty("Default")]
    public sealed class OnPlatformExtension : IMarkupExtension
    {
        public object Default { get; set; }
        public object Android { get; set; }
        public object iOS { get; set; }

        /// <summary>
        /// Xamarin.Forms chooses the value by Device.RuntimePlatform and also offers more platform
        /// properties and a Converter, but this stub never reads iOS and falls back to Default only
        /// when Android is null.
        /// </summary>
        public object ProvideValue(IServiceProvider serviceProvider) => Android ?? Default;
    }

    // What a markup extension gets as its IServiceProvider: the loader, the element and the chain of objects above it.
    internal sealed class XamlServices : IServiceProvider
    {
        public XamlLoader Loader;
        public System.Xml.Linq.XElement Element;
        public XamlLoader.Chain Chain;

        public object GetService(Type serviceType) => serviceType.IsInstanceOfType(this) ? this : null;

        public static XamlServices Of(IServiceProvider provider)
        {
            return provider as XamlServices ?? throw new ArgumentException("Markup extensions are evaluated by the XAML loader only");
        }
    }

    // x:Name scopes: one per loaded XAML root and one per DataTemplate instance, kept beside the object.
    internal static class NameScopes
    {
        static readonly ConditionalWeakTable<object, Dictionary<string, object>> _scopes = new ConditionalWeakTable<object, Dictionary<string, object>>();

        public static void Set(object owner, Dictionary<string, object> scope)
        {
            _scopes.Remove(owner);
            _scopes.Add(owner, scope);
        }

        public static object Find(Element element, string name)
        {
            for (var e = element; e != null; e = e.Parent)
            {
                if (_scopes.TryGetValue(e, out var scope))
                {
                    return scope.TryGetValue(name, out var value) ? value : null;
                }
            }
            return null;
        }
    }
}

namespace Xamarin.Forms
{
    public static class NameScopeExtensions
    {
        public static T FindByName<T>(this Element element, string name)
        {
            return (T)Xaml.NameScopes.Find(element, name);
        }
    }
}
