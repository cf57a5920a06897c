// Stand-in for Xamarin.Forms.Xaml.Extensions (not served here): LoadFromXaml, called by the generated InitializeComponent,
// finds the type's embedded .xaml and builds its object tree at run time.
// How the resource is found: the app embeds every .xaml (<EmbeddedResource Include="**/*.xaml" />); on first use of an
// assembly each of its manifest resources ending in ".xaml" is opened once and the x:Class of its root element read
// (a resource that is not well-formed XML is skipped); the map x:Class -> resource name is kept per assembly. The parsed
// document is cached per resource too. ResourceDictionary Source="path" looks for the resource whose name ends with the
// path, '/' read as '.'.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;

namespace Xamarin.Forms.Xaml
{
    public static class Extensions
    {
        public static TXaml LoadFromXaml<TXaml>(this TXaml view, Type callingType)
        {
            var resource = XamlResources.ForClass(callingType)
                ?? throw new XamlParseException($"No embedded resource found for {callingType.FullName}", null);
            XamlLoader.Load(view, XamlResources.Document(callingType.Assembly, resource), resource, callingType.Assembly);
            return view;
        }
    }

    internal static class XamlResources
    {
        static readonly Dictionary<Assembly, Dictionary<string, string>> _classes = new Dictionary<Assembly, Dictionary<string, string>>();
        static readonly Dictionary<string, XDocument> _documents = new Dictionary<string, XDocument>();

        public static string ForClass(Type type)
        {
            lock (_classes)
            {
                if (!_classes.TryGetValue(type.Assembly, out var map))
                {
                    map = new Dictionary<string, string>();
                    foreach (var name in type.Assembly.GetManifestResourceNames().Where(n => n.EndsWith(".xaml", StringComparison.OrdinalIgnoreCase)).OrderBy(n => n, StringComparer.Ordinal))
                    {
                        var cls = ReadClass(type.Assembly, name);
                        if (cls != null && !map.ContainsKey(cls))
                        {
                            map[cls] = name;
                        }
                    }
                    _classes[type.Assembly] = map;
                }
                return map.TryGetValue(type.FullName, out var resource) ? resource : null;
            }
        }

        public static string ForSource(Assembly assembly, string source)
        {
            var path = source.TrimStart('/', '\\').Replace('/', '.').Replace('\\', '.');
            return assembly.GetManifestResourceNames().FirstOrDefault(n => n.Equals(path, StringComparison.OrdinalIgnoreCase)
                || n.EndsWith("." + path, StringComparison.OrdinalIgnoreCase));
        }

        public static XDocument Document(Assembly assembly, string resource)
        {
            lock (_documents)
            {
                var key = assembly.FullName + "/" + resource;
                if (!_documents.TryGetValue(key, out var doc))
                {
                    using (var stream = assembly.GetManifestResourceStream(resource))
                    using (var reader = new StreamReader(stream))
                    {
                        try
                        {
                            doc = XDocument.Parse(reader.ReadToEnd(), LoadOptions.SetLineInfo);
                        }
                        catch (XmlException e)
                        {
                            throw new XamlParseException($"{resource}: {e.Message}", null, e);
                        }
                    }
                    _documents[key] = doc;
                }
                return doc;
            }
        }

        static string ReadClass(Assembly assembly, string resource)
        {
            try
            {
                using (var stream = assembly.GetManifestResourceStream(resource))
                using (var reader = XmlReader.Create(stream))
                {
                    reader.MoveToContent();
                    return reader.GetAttribute("Class", XamlLoader.XUri);
                }
            }
            catch (XmlException)
            {
                return null;
            }
        }
    }
}
