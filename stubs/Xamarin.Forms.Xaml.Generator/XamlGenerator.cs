// Stand-in for the Xamarin.Forms build task XamlG (Xamarin.Forms.Build.Tasks, not served here): for each .xaml
// AdditionalFile with x:Class it emits the partial class with its base type (the root element), its private x:Name
// fields and InitializeComponent(), which loads the embedded .xaml at run time (Xamarin.Forms.Xaml.Extensions.LoadFromXaml)
// and then reads each field from the page's name scope.
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Text;

namespace Xamarin.Forms.Xaml.Generator
{
    [Generator(LanguageNames.CSharp)]
    public sealed class XamlGenerator : IIncrementalGenerator
    {
        const string FormsUri = "http://xamarin.com/schemas/2014/forms";
        const string X2009 = "http://schemas.microsoft.com/winfx/2009/xaml";
        const string X2006 = "http://schemas.microsoft.com/winfx/2006/xaml";

        static readonly DiagnosticDescriptor BadXaml = new DiagnosticDescriptor("XFG001", "XAML file not read",
            "{0}: {1}; no code generated", "Xamarin.Forms.Xaml", DiagnosticSeverity.Warning, true);
        static readonly DiagnosticDescriptor DuplicateClass = new DiagnosticDescriptor("XFG002", "x:Class declared twice",
            "{0}: x:Class {1} is already declared by {2}", "Xamarin.Forms.Xaml", DiagnosticSeverity.Error, true);

        sealed class TypeRef
        {
            public string Ns;
            public string Name;
            public List<TypeRef> Args = new List<TypeRef>();
        }

        sealed class XamlFile
        {
            public string Path;
            public string Error;
            public string ClassName;
            public TypeRef Root;
            public List<KeyValuePair<string, TypeRef>> Names = new List<KeyValuePair<string, TypeRef>>();
        }

        public void Initialize(IncrementalGeneratorInitializationContext context)
        {
            var files = context.AdditionalTextsProvider
                .Where(t => t.Path.EndsWith(".xaml", StringComparison.OrdinalIgnoreCase))
                .Select((t, ct) => Read(t.Path, t.GetText(ct)?.ToString()))
                .Where(f => f != null)
                .Collect();
            context.RegisterSourceOutput(files.Combine(context.CompilationProvider), (spc, pair) => Emit(spc, pair.Left, pair.Right));
        }

        static XamlFile Read(string path, string text)
        {
            var file = new XamlFile { Path = path };
            if (text == null)
            {
                return null;
            }
            try
            {
                var root = XDocument.Parse(text).Root;
                file.ClassName = (string)root.Attribute(XName.Get("Class", X2009)) ?? (string)root.Attribute(XName.Get("Class", X2006));
                if (file.ClassName == null)
                {
                    return null;
                }
                file.Root = Ref(root, root.Name);
                CollectNames(root, file.Names, true);
            }
            catch (Exception e) when (e is XmlException || e is FormatException)
            {
                file.Error = e.Message;
            }
            return file;
        }

        static void CollectNames(XElement element, List<KeyValuePair<string, TypeRef>> names, bool isRoot)
        {
            var isProperty = element.Name.LocalName.Contains(".");
            if (!isProperty)
            {
                var name = (string)element.Attribute(XName.Get("Name", X2009)) ?? (string)element.Attribute(XName.Get("Name", X2006));
                if (name != null && !isRoot && !names.Any(n => n.Key == name))
                {
                    names.Add(new KeyValuePair<string, TypeRef>(name, Ref(element, element.Name)));
                }
                if (!isRoot && element.Name.NamespaceName == FormsUri
                    && (element.Name.LocalName == "DataTemplate" || element.Name.LocalName == "ControlTemplate"))
                {
                    return; // names inside templates belong to each instance's own scope, as in Forms
                }
            }
            foreach (var child in element.Elements())
            {
                CollectNames(child, names, false);
            }
        }

        static TypeRef Ref(XElement scope, XName name)
        {
            var r = new TypeRef { Ns = name.NamespaceName, Name = name.LocalName };
            var args = (string)scope.Attribute(XName.Get("TypeArguments", X2009));
            if (args != null)
            {
                foreach (var a in args.Split(','))
                {
                    var t = a.Trim();
                    var i = t.IndexOf(':');
                    var ns = i < 0 ? scope.GetDefaultNamespace() : scope.GetNamespaceOfPrefix(t.Substring(0, i));
                    if (ns == null)
                    {
                        throw new FormatException("undeclared prefix in x:TypeArguments \"" + args + "\"");
                    }
                    r.Args.Add(new TypeRef { Ns = ns.NamespaceName, Name = t.Substring(i + 1) });
                }
            }
            return r;
        }

        static void Emit(SourceProductionContext spc, ImmutableArray<XamlFile> files, Compilation compilation)
        {
            var seen = new Dictionary<string, string>();
            foreach (var file in files.OrderBy(f => f.Path, StringComparer.Ordinal))
            {
                var location = Location.Create(file.Path, default(TextSpan), default(LinePositionSpan));
                if (file.Error != null)
                {
                    spc.ReportDiagnostic(Diagnostic.Create(BadXaml, location, file.Path, file.Error));
                    continue;
                }
                if (seen.TryGetValue(file.ClassName, out var other))
                {
                    spc.ReportDiagnostic(Diagnostic.Create(DuplicateClass, location, file.Path, file.ClassName, other));
                    continue;
                }
                seen[file.ClassName] = file.Path;
                spc.AddSource(file.ClassName + ".xaml.g.cs", SourceText.From(Generate(file, compilation), Encoding.UTF8));
            }
        }

        static string Generate(XamlFile file, Compilation compilation)
        {
            var dot = file.ClassName.LastIndexOf('.');
            var ns = dot < 0 ? null : file.ClassName.Substring(0, dot);
            var cls = file.ClassName.Substring(dot + 1);
            var sb = new StringBuilder();
            sb.AppendLine("// <auto-generated/>");
            sb.AppendLine("// Made by Xamarin.Forms.Xaml.Generator (stand-in for the Forms XamlG task) from " + Path.GetFileName(file.Path) + ".");
            var indent = "";
            if (ns != null)
            {
                sb.AppendLine("namespace " + ns).AppendLine("{");
                indent = "    ";
            }
            sb.AppendLine(indent + "public partial class " + cls + " : " + Resolve(file.Root, compilation));
            sb.AppendLine(indent + "{");
            foreach (var n in file.Names)
            {
                sb.AppendLine(indent + "    [global::System.CodeDom.Compiler.GeneratedCode(\"Xamarin.Forms.Xaml.Generator\", \"1.0\")]");
                sb.AppendLine(indent + "    private " + Resolve(n.Value, compilation) + " " + n.Key + ";");
            }
            sb.AppendLine(indent + "    [global::System.CodeDom.Compiler.GeneratedCode(\"Xamarin.Forms.Xaml.Generator\", \"1.0\")]");
            sb.AppendLine(indent + "    private void InitializeComponent()");
            sb.AppendLine(indent + "    {");
            sb.AppendLine(indent + "        global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(" + cls + "));");
            foreach (var n in file.Names)
            {
                sb.AppendLine(indent + "        " + n.Key + " = global::Xamarin.Forms.NameScopeExtensions.FindByName<"
                    + Resolve(n.Value, compilation) + ">(this, \"" + n.Key + "\");");
            }
            sb.AppendLine(indent + "    }");
            sb.AppendLine(indent + "}");
            if (ns != null)
            {
                sb.AppendLine("}");
            }
            return sb.ToString();
        }

        static string Resolve(TypeRef r, Compilation compilation)
        {
            if (r.Ns == X2009 || r.Ns == X2006)
            {
                switch (r.Name)
                {
                    case "String": return "string";
                    case "Object": return "object";
                    case "Boolean": return "bool";
                    case "Double": return "double";
                    case "Single": return "float";
                    case "Int32": return "int";
                    case "Int64": return "long";
                    case "Decimal": return "decimal";
                    case "Char": return "char";
                    case "Byte": return "byte";
                    default: return "global::System." + r.Name;
                }
            }
            var candidates = new List<string>();
            if (r.Ns == FormsUri)
            {
                candidates.Add("Xamarin.Forms." + r.Name);
                candidates.Add("Xamarin.Forms.Shapes." + r.Name);
            }
            else
            {
                var clr = r.Ns.Split(';')[0];
                var i = clr.IndexOf(':');
                candidates.Add(clr.Substring(i + 1) + "." + r.Name);
            }
            var arity = r.Args.Count > 0 ? "`" + r.Args.Count : "";
            var full = candidates.FirstOrDefault(c => compilation.GetTypeByMetadataName(c + arity) != null) ?? candidates[0];
            var text = "global::" + full;
            if (r.Args.Count > 0)
            {
                text += "<" + string.Join(", ", r.Args.Select(a => Resolve(a, compilation))) + ">";
            }
            return text;
        }
    }
}
