// Stand-in for Xamarin.Forms (not served here): the object model the app runs on; no renderer.
// Bindings: dotted paths with indexers, Source, Converter, StringFormat, modes; INotifyPropertyChanged followed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public abstract class BindingBase
    {
        /// <summary>
        /// These setters never check whether the binding is already applied, whereas Xamarin.Forms
        /// throws InvalidOperationException when Mode, StringFormat, TargetNullValue or
        /// FallbackValue change on an applied binding.
        /// </summary>
        public BindingMode Mode { get; set; }
        public string StringFormat { get; set; }
        public object TargetNullValue { get; set; }
        public object FallbackValue { get; set; }

        internal abstract BindingExpression CreateExpression(BindableObject target, BindableProperty property);

        // Reads this binding once against a source object (ItemDisplayBinding, GroupDisplayBinding...).
        internal object Evaluate(object source)
        {
            var probe = new Probe();
            probe.SetBinding(Probe.ValueProperty, this);
            probe.BindingContext = source;
            var value = probe.GetValue(Probe.ValueProperty);
            probe.UnapplyBindings();
            return value;
        }

        sealed class Probe : BindableObject
        {
            public static readonly BindableProperty ValueProperty = BindableProperty.Create("Value", typeof(object), typeof(Probe));
        }
    }

    public sealed class Binding : BindingBase
    {
        public const string SelfPath = ".";

        public Binding()
        {
        }

        /// <summary>
        /// A null or whitespace path is accepted and, through Split, reads the source itself.
        /// Xamarin.Forms throws ArgumentNullException for a null path and ArgumentException for a
        /// whitespace one.
        /// </summary>
        public Binding(string path, BindingMode mode = BindingMode.Default, IValueConverter converter = null, object converterParameter = null,
            string stringFormat = null, object source = null)
        {
            Path = path;
            Mode = mode;
            Converter = converter;
            ConverterParameter = converterParameter;
            StringFormat = stringFormat;
            Source = source;
        }

        /// <summary>
        /// Path, Converter, ConverterParameter and Source can also be changed here after the
        /// binding is applied, where Xamarin.Forms throws InvalidOperationException.
        /// </summary>
        public string Path { get; set; }
        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public object Source { get; set; }
        public string UpdateSourceEventName { get; set; }

        internal override BindingExpression CreateExpression(BindableObject target, BindableProperty property)
        {
            return new PathExpression(this, target, property);
        }
    }

    // One binding applied to one target property.
    internal abstract class BindingExpression
    {
        protected readonly BindableObject Target;
        protected readonly BindableProperty Property;
        readonly List<(INotifyPropertyChanged obj, PropertyChangedEventHandler handler)> _subscriptions = new List<(INotifyPropertyChanged, PropertyChangedEventHandler)>();
        protected object Context;

        protected BindingExpression(BindingBase binding, BindableObject target, BindableProperty property)
        {
            Binding = binding;
            Target = target;
            Property = property;
        }

        public BindingBase Binding { get; }

        public BindingMode Mode => Binding.Mode == BindingMode.Default ? Property.DefaultBindingMode : Binding.Mode;

        public void Apply(object context)
        {
            Context = context;
            Refresh();
        }

        protected void Refresh()
        {
            Unsubscribe();
            var source = SourceObject;
            bool ok = TryRead(source, out var value);
            if (Mode == BindingMode.OneWayToSource)
            {
                if (ok && source != null)
                {
                    ApplyToSource(Target.GetValue(Property));
                }
                return;
            }
            if (!ok)
            {
                value = Binding.FallbackValue ?? Property.DefaultValue;
            }
            else
            {
                value = Shape(value);
            }
            if (!ValueConverter.TryConvert(ref value, Property.ReturnType))
            {
                value = Property.DefaultValue;
            }
            Target.SetValueFromBinding(Property, value);
        }

        object Shape(object value)
        {
            if (this is PathExpression p && p.Converter != null)
            {
                value = p.Converter.Convert(value, Property.ReturnType, p.Parameter, CultureInfo.CurrentUICulture);
            }
            if (Binding.StringFormat != null && value != null)
            {
                value = string.Format(Binding.StringFormat, value);
            }
            if (value == null && Binding.TargetNullValue != null)
            {
                value = Binding.TargetNullValue;
            }
            return value;
        }

        protected abstract object SourceObject { get; }

        protected abstract bool TryRead(object source, out object value);

        public abstract void ApplyToSource(object value);

        public void Unapply()
        {
            Unsubscribe();
            Context = null;
        }

        protected void Subscribe(object obj, string name)
        {
            if (obj is INotifyPropertyChanged npc && Mode != BindingMode.OneTime)
            {
                PropertyChangedEventHandler handler = (s, e) =>
                {
                    if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == name || (name.StartsWith("[") && e.PropertyName == "Item[]"))
                    {
                        if (Device.IsInvokeRequired)
                        {
                            Device.BeginInvokeOnMainThread(Refresh);
                        }
                        else
                        {
                            Refresh();
                        }
                    }
                };
                npc.PropertyChanged += handler;
                _subscriptions.Add((npc, handler));
            }
        }

        void Unsubscribe()
        {
            foreach (var (obj, handler) in _subscriptions)
            {
                obj.PropertyChanged -= handler;
            }
            _subscriptions.Clear();
        }
    }

    internal sealed class PathExpression : BindingExpression
    {
        readonly Binding _binding;
        readonly string[] _parts;

        public PathExpression(Binding binding, BindableObject target, BindableProperty property) : base(binding, target, property)
        {
            _binding = binding;
            _parts = Split(binding.Path);
        }

        public IValueConverter Converter => _binding.Converter;
        public object Parameter => _binding.ConverterParameter;

        protected override object SourceObject => _binding.Source ?? Context;

        static string[] Split(string path)
        {
            var parts = new List<string>();
            if (string.IsNullOrWhiteSpace(path) || path.Trim() == ".")
            {
                return parts.ToArray();
            }
            foreach (var raw in path.Trim().Split('.'))
            {
                var part = raw.Trim();
                while (part.Length > 0)
                {
                    int open = part.IndexOf('[');
                    if (open < 0)
                    {
                        parts.Add(part);
                        break;
                    }
                    if (open > 0)
                    {
                        parts.Add(part.Substring(0, open));
                    }
                    int close = part.IndexOf(']', open);
                    parts.Add(part.Substring(open, close - open + 1));
                    part = part.Substring(close + 1);
                }
            }
            return parts.ToArray();
        }

        protected override bool TryRead(object source, out object value)
        {
            value = source;
            if (source == null)
            {
                return false;
            }
            foreach (var part in _parts)
            {
                if (value == null)
                {
                    return false;
                }
                Subscribe(value, part);
                if (!Member.TryGet(value, part, out value))
                {
                    return false;
                }
            }
            return true;
        }

        public override void ApplyToSource(object value)
        {
            object obj = SourceObject;
            if (obj == null || _parts.Length == 0)
            {
                return;
            }
            for (int i = 0; i < _parts.Length - 1; i++)
            {
                if (!Member.TryGet(obj, _parts[i], out obj) || obj == null)
                {
                    return;
                }
            }
            var last = _parts[_parts.Length - 1];
            var type = Member.TypeOf(obj, last);
            if (type == null)
            {
                return;
            }
            if (Converter != null)
            {
                value = Converter.ConvertBack(value, type, Parameter, CultureInfo.CurrentUICulture);
            }
            if (ValueConverter.TryConvert(ref value, type))
            {
                try
                {
                    Member.Set(obj, last, value);
                }
                catch (TargetInvocationException)
                {
                }
            }
        }
    }

    // Reflection on binding path parts: a property name or an indexer "[key]".
    internal static class Member
    {
        public static PropertyInfo Property(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var p = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (p != null && p.GetIndexParameters().Length == 0)
                {
                    return p;
                }
            }
            if (type.IsInterface)
            {
                return type.GetInterfaces().Select(i => i.GetProperty(name)).FirstOrDefault(p => p != null);
            }
            return null;
        }

        static PropertyInfo Indexer(Type type, out Type keyType)
        {
            keyType = null;
            foreach (var p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var args = p.GetIndexParameters();
                if (args.Length == 1)
                {
                    keyType = args[0].ParameterType;
                    return p;
                }
            }
            return null;
        }

        public static bool TryGet(object obj, string part, out object value)
        {
            value = null;
            try
            {
                if (part.StartsWith("["))
                {
                    var key = part.Substring(1, part.Length - 2);
                    if (obj is IList list && int.TryParse(key, out var index))
                    {
                        if (index < 0 || index >= list.Count)
                        {
                            return false;
                        }
                        value = list[index];
                        return true;
                    }
                    var indexer = Indexer(obj.GetType(), out var keyType);
                    if (indexer == null)
                    {
                        return false;
                    }
                    object k = key;
                    if (!ValueConverter.TryConvert(ref k, keyType))
                    {
                        return false;
                    }
                    value = indexer.GetValue(obj, new[] { k });
                    return true;
                }
                var p = Property(obj.GetType(), part);
                if (p == null || !p.CanRead)
                {
                    return false;
                }
                value = p.GetValue(obj);
                return true;
            }
            catch (TargetInvocationException)
            {
                return false;
            }
            catch (KeyNotFoundException)
            {
                return false;
            }
        }

        public static Type TypeOf(object obj, string part)
        {
            if (part.StartsWith("["))
            {
                return Indexer(obj.GetType(), out _)?.PropertyType;
            }
            var p = Property(obj.GetType(), part);
            return p != null && p.CanWrite ? p.PropertyType : null;
        }

        public static void Set(object obj, string part, object value)
        {
            if (part.StartsWith("["))
            {
                var indexer = Indexer(obj.GetType(), out var keyType);
                object k = part.Substring(1, part.Length - 2);
                if (ValueConverter.TryConvert(ref k, keyType))
                {
                    indexer.SetValue(obj, value, new[] { k });
                }
                return;
            }
            var p = Property(obj.GetType(), part);
            if (!Equals(p.GetValue(obj), value))
            {
                p.SetValue(obj, value);
            }
        }
    }
}

namespace Xamarin.Forms.Internals
{
    public sealed class TypedBinding<TSource, TProperty> : BindingBase
    {
        readonly Func<TSource, (TProperty value, bool success)> _getter;
        readonly Action<TSource, TProperty> _setter;
        readonly Tuple<Func<TSource, object>, string>[] _handlers;

        public TypedBinding(Func<TSource, (TProperty value, bool success)> getter, Action<TSource, TProperty> setter, Tuple<Func<TSource, object>, string>[] handlers)
        {
            _getter = getter ?? throw new ArgumentNullException(nameof(getter));
            _setter = setter;
            _handlers = handlers;
        }

        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public object Source { get; set; }

        internal override BindingExpression CreateExpression(BindableObject target, BindableProperty property)
        {
            return new Expression(this, target, property);
        }

        sealed class Expression : BindingExpression
        {
            readonly TypedBinding<TSource, TProperty> _b;

            public Expression(TypedBinding<TSource, TProperty> binding, BindableObject target, BindableProperty property) : base(binding, target, property)
            {
                _b = binding;
            }

            protected override object SourceObject => _b.Source ?? Context;

            protected override bool TryRead(object source, out object value)
            {
                value = null;
                if (!(source is TSource typed))
                {
                    return false;
                }
                if (_b._handlers != null)
                {
                    foreach (var h in _b._handlers)
                    {
                        var part = h.Item1(typed);
                        if (part != null)
                        {
                            Subscribe(part, h.Item2);
                        }
                    }
                }
                var (v, ok) = _b._getter(typed);
                value = _b.Converter != null ? _b.Converter.Convert(v, Property.ReturnType, _b.ConverterParameter, CultureInfo.CurrentUICulture) : v;
                return ok;
            }

            public override void ApplyToSource(object value)
            {
                if (_b._setter == null || !(SourceObject is TSource typed))
                {
                    return;
                }
                if (_b.Converter != null)
                {
                    value = _b.Converter.ConvertBack(value, typeof(TProperty), _b.ConverterParameter, CultureInfo.CurrentUICulture);
                }
                if (ValueConverter.TryConvert(ref value, typeof(TProperty)))
                {
                    _b._setter(typed, (TProperty)value);
                }
            }
        }
    }

    // Value conversion used by SetValue, bindings, setters and triggers.
    public static class ValueConverter
    {
        public static bool TryConvert(ref object value, Type type)
        {
            if (type == null || type == typeof(object))
            {
                return true;
            }
            if (value == null)
            {
                return !type.IsValueType || Nullable.GetUnderlyingType(type) != null;
            }
            if (type.IsInstanceOfType(value))
            {
                return true;
            }
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value))
            {
                return true;
            }
            try
            {
                if (target == typeof(string))
                {
                    value = value is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
                    return true;
                }
                if (value is string s)
                {
                    var converter = TypeConverterAttribute.ConverterFor(target);
                    if (converter != null)
                    {
                        value = converter.ConvertFromInvariantString(s);
                        return true;
                    }
                    if (target.IsEnum)
                    {
                        value = Enum.Parse(target, s.Trim(), true);
                        return true;
                    }
                    if (target == typeof(double) && Enum.TryParse<NamedSize>(s.Trim().Replace("NamedSize.", ""), out _))
                    {
                        value = new FontSizeConverter().ConvertFromInvariantString(s);
                        return true;
                    }
                }
                if (target.IsEnum && value is IConvertible)
                {
                    value = Enum.ToObject(target, value);
                    return true;
                }
                var implicitOp = FindImplicit(value.GetType(), value.GetType(), target) ?? FindImplicit(target, value.GetType(), target);
                if (implicitOp != null)
                {
                    value = implicitOp.Invoke(null, new[] { value });
                    return true;
                }
                if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target))
                {
                    value = System.Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
                    return true;
                }
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException || e is TargetInvocationException)
            {
            }
            return false;
        }

        static MethodInfo FindImplicit(Type on, Type from, Type to)
        {
            foreach (var m in on.GetMethods(BindingFlags.Public | BindingFlags.Static))
            {
                if (m.Name == "op_Implicit" && m.ReturnType == to && m.GetParameters()[0].ParameterType.IsAssignableFrom(from))
                {
                    return m;
                }
            }
            return null;
        }
    }
}
