// Stand-in for Xamarin.Forms (not served here): the object model the app runs on; no renderer.
// BindableObject/BindableProperty: values with defaults, callbacks, bindings, inherited BindingContext.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public enum BindingMode
    {
        Default, TwoWay, OneWay, OneWayToSource, OneTime
    }

    public sealed class BindableProperty
    {
        public delegate void BindingPropertyChangedDelegate(BindableObject bindable, object oldValue, object newValue);
        public delegate void BindingPropertyChangingDelegate(BindableObject bindable, object oldValue, object newValue);
        public delegate bool ValidateValueDelegate(BindableObject bindable, object value);
        public delegate object CoerceValueDelegate(BindableObject bindable, object value);
        public delegate object CreateDefaultValueDelegate(BindableObject bindable);

        public static readonly object UnsetValue = new object();

        public string PropertyName { get; private set; }
        public Type ReturnType { get; private set; }
        public Type DeclaringType { get; private set; }
        public object DefaultValue { get; private set; }
        public BindingMode DefaultBindingMode { get; private set; }
        public bool IsReadOnly { get; private set; }
        internal bool IsAttached;
        internal BindingPropertyChangedDelegate PropertyChanged;
        internal BindingPropertyChangingDelegate PropertyChanging;
        internal ValidateValueDelegate ValidateValue;
        internal CoerceValueDelegate CoerceValue;
        internal CreateDefaultValueDelegate DefaultValueCreator;

        /// <summary>
        /// There are no null checks on propertyName, returnType or declaringType, unlike
        /// Xamarin.Forms, which throws ArgumentNullException for each. A null returnType here fails
        /// with NullReferenceException instead.
        /// </summary>
        public static BindableProperty Create(string propertyName, Type returnType, Type declaringType, object defaultValue = null,
            BindingMode defaultBindingMode = BindingMode.OneWay, ValidateValueDelegate validateValue = null,
            BindingPropertyChangedDelegate propertyChanged = null, BindingPropertyChangingDelegate propertyChanging = null,
            CoerceValueDelegate coerceValue = null, CreateDefaultValueDelegate defaultValueCreator = null)
        {
            if (defaultValue == null && returnType.IsValueType && Nullable.GetUnderlyingType(returnType) == null)
            {
                defaultValue = Activator.CreateInstance(returnType);
            }
            return new BindableProperty
            {
                PropertyName = propertyName, ReturnType = returnType, DeclaringType = declaringType, DefaultValue = defaultValue,
                DefaultBindingMode = defaultBindingMode == BindingMode.Default ? BindingMode.OneWay : defaultBindingMode,
                ValidateValue = validateValue, PropertyChanged = propertyChanged, PropertyChanging = propertyChanging,
                CoerceValue = coerceValue, DefaultValueCreator = defaultValueCreator
            };
        }

        public static BindableProperty CreateAttached(string propertyName, Type returnType, Type declaringType, object defaultValue = null,
            BindingMode defaultBindingMode = BindingMode.OneWay, ValidateValueDelegate validateValue = null,
            BindingPropertyChangedDelegate propertyChanged = null, BindingPropertyChangingDelegate propertyChanging = null,
            CoerceValueDelegate coerceValue = null, CreateDefaultValueDelegate defaultValueCreator = null)
        {
            var p = Create(propertyName, returnType, declaringType, defaultValue, defaultBindingMode, validateValue, propertyChanged, propertyChanging, coerceValue, defaultValueCreator);
            p.IsAttached = true;
            return p;
        }

        public static BindablePropertyKey CreateReadOnly(string propertyName, Type returnType, Type declaringType, object defaultValue = null,
            BindingMode defaultBindingMode = BindingMode.OneWayToSource, ValidateValueDelegate validateValue = null,
            BindingPropertyChangedDelegate propertyChanged = null, BindingPropertyChangingDelegate propertyChanging = null,
            CoerceValueDelegate coerceValue = null, CreateDefaultValueDelegate defaultValueCreator = null)
        {
            var p = Create(propertyName, returnType, declaringType, defaultValue, defaultBindingMode, validateValue, propertyChanged, propertyChanging, coerceValue, defaultValueCreator);
            p.IsReadOnly = true;
            return new BindablePropertyKey(p);
        }

        public override string ToString()
        {
            return DeclaringType?.Name + "." + PropertyName;
        }
    }

    public sealed class BindablePropertyKey
    {
        internal BindablePropertyKey(BindableProperty property)
        {
            BindableProperty = property;
        }

        public BindableProperty BindableProperty { get; }
    }

    public abstract class BindableObject : INotifyPropertyChanged
    {
        // Where a value came from: a local value or binding beats a style; a trigger beats both while it is active.
        internal enum ValueSource
        {
            Default, Style, Local, Trigger
        }

        internal sealed class Slot
        {
            public object Value;
            public bool IsSet;
            public ValueSource Source;
            public BindingExpression Binding;
            public bool Applying;
        }

        public static readonly BindableProperty BindingContextProperty = BindableProperty.Create(nameof(BindingContext), typeof(object), typeof(BindableObject),
            propertyChanged: (b, o, n) => b.BindingContextChanged_());

        readonly Dictionary<BindableProperty, Slot> _slots = new Dictionary<BindableProperty, Slot>();
        object _inheritedContext;

        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyChangingEventHandler PropertyChanging;
        public event EventHandler BindingContextChanged;

        public object BindingContext
        {
            get { return GetSlot(BindingContextProperty, false)?.IsSet == true ? GetValue(BindingContextProperty) : _inheritedContext; }
            set { SetValue(BindingContextProperty, value); }
        }

        internal Slot GetSlot(BindableProperty property, bool create)
        {
            lock (_slots)
            {
                if (!_slots.TryGetValue(property, out var slot) && create)
                {
                    slot = new Slot();
                    _slots[property] = slot;
                }
                return slot;
            }
        }

        public object GetValue(BindableProperty property)
        {
            if (property == null)
            {
                throw new ArgumentNullException(nameof(property));
            }
            var slot = GetSlot(property, false);
            if (slot != null && slot.IsSet)
            {
                return slot.Value;
            }
            if (property.DefaultValueCreator != null)
            {
                slot = GetSlot(property, true);
                slot.Value = property.DefaultValueCreator(this);
                slot.IsSet = true;
                return slot.Value;
            }
            return property.DefaultValue;
        }

        public bool IsSet(BindableProperty property)
        {
            var slot = GetSlot(property, false);
            return slot != null && slot.IsSet && slot.Source != ValueSource.Default;
        }

        public void SetValue(BindableProperty property, object value)
        {
            // A null property gives NullReferenceException here, rather than the
            // ArgumentNullException that Xamarin.Forms throws.
            if (property.IsReadOnly)
            {
                throw new InvalidOperationException($"The BindableProperty \"{property.PropertyName}\" is readonly.");
            }
            SetValueCore(property, value, ValueSource.Local, false);
        }

        public void SetValue(BindablePropertyKey propertyKey, object value)
        {
            SetValueCore(propertyKey.BindableProperty, value, ValueSource.Local, false);
        }

        /// <summary>
        /// Read-only properties are not rejected here, unlike Xamarin.Forms, which throws
        /// InvalidOperationException unless the key overload is used. Only the changed
        /// notifications are raised, with no PropertyChanging delegate or event, whereas
        /// Xamarin.Forms raises both before clearing.
        /// </summary>
        public void ClearValue(BindableProperty property)
        {
            var slot = GetSlot(property, false);
            if (slot == null || !slot.IsSet)
            {
                return;
            }
            var old = slot.Value;
            var def = property.DefaultValueCreator != null ? property.DefaultValueCreator(this) : property.DefaultValue;
            slot.IsSet = false;
            slot.Source = ValueSource.Default;
            slot.Value = null;
            if (!Equals(old, def))
            {
                Raise(property, old, def, slot);
            }
        }

        public void ClearValue(BindablePropertyKey propertyKey)
        {
            ClearValue(propertyKey.BindableProperty);
        }

        // Sets a value coming from a style, trigger or binding; style values give way to local ones.
        internal void SetValueCore(BindableProperty property, object value, ValueSource source, bool fromBinding)
        {
            if (!ValueConverter.TryConvert(ref value, property.ReturnType))
            {
                throw new ArgumentException($"Cannot convert {value} to {property.ReturnType} for {property.PropertyName}");
            }
            if (property.ValidateValue != null && !property.ValidateValue(this, value))
            {
                throw new ArgumentException($"Value {value} is an invalid value for {property.PropertyName}", nameof(value));
            }
            if (property.CoerceValue != null)
            {
                value = property.CoerceValue(this, value);
            }
            var slot = GetSlot(property, true);
            if (source == ValueSource.Style && slot.IsSet && slot.Source > ValueSource.Style)
            {
                return;
            }
            if (!fromBinding && source == ValueSource.Local && slot.Binding != null)
            {
                var mode = slot.Binding.Mode;
                if (mode == BindingMode.OneWay || mode == BindingMode.OneTime)
                {
                    slot.Binding.Unapply();
                    slot.Binding = null;
                }
            }
            var old = GetValue(property);
            slot.Source = source;
            if (slot.IsSet && Equals(old, value))
            {
                slot.Value = value;
                return;
            }
            property.PropertyChanging?.Invoke(this, old, value);
            OnPropertyChanging(property.PropertyName);
            slot.Value = value;
            slot.IsSet = true;
            // As Forms: the binding's source is updated before the change is announced.
            if (!fromBinding && source == ValueSource.Local && slot.Binding != null && !slot.Applying)
            {
                var mode = slot.Binding.Mode;
                if (mode == BindingMode.TwoWay || mode == BindingMode.OneWayToSource)
                {
                    slot.Binding.ApplyToSource(value);
                }
            }
            Raise(property, old, value, slot);
        }

        void Raise(BindableProperty property, object old, object value, Slot slot)
        {
            if (Equals(old, value))
            {
                return;
            }
            OnPropertyChanged(property.PropertyName);
            property.PropertyChanged?.Invoke(this, old, value);
        }

        internal object GetSavedValue(BindableProperty property, out bool wasSet, out ValueSource source)
        {
            var slot = GetSlot(property, false);
            wasSet = slot != null && slot.IsSet;
            source = slot?.Source ?? ValueSource.Default;
            return slot?.Value;
        }

        // Puts back what a trigger replaced.
        internal void RestoreValue(BindableProperty property, object value, bool wasSet, ValueSource source)
        {
            var slot = GetSlot(property, true);
            if (!wasSet)
            {
                slot.Source = ValueSource.Default;
                ClearValue(property);
                return;
            }
            slot.Source = source;
            SetValueCore(property, value, source, true);
            if (slot.Binding != null)
            {
                slot.Binding.Apply(BindingSourceFor(property));
            }
        }

        public void SetBinding(BindableProperty targetProperty, BindingBase binding)
        {
            if (binding == null)
            {
                throw new ArgumentNullException(nameof(binding));
            }
            var slot = GetSlot(targetProperty, true);
            slot.Binding?.Unapply();
            slot.Binding = binding.CreateExpression(this, targetProperty);
            slot.Binding.Apply(BindingSourceFor(targetProperty));
        }

        public void RemoveBinding(BindableProperty property)
        {
            var slot = GetSlot(property, false);
            if (slot?.Binding != null)
            {
                slot.Binding.Unapply();
                slot.Binding = null;
            }
        }

        public BindingBase GetBinding(BindableProperty property)
        {
            return GetSlot(property, false)?.Binding?.Binding;
        }

        internal void SetValueFromBinding(BindableProperty property, object value)
        {
            var slot = GetSlot(property, true);
            slot.Applying = true;
            try
            {
                SetValueCore(property, value, slot.Source == ValueSource.Trigger ? ValueSource.Trigger : ValueSource.Local, true);
            }
            finally
            {
                slot.Applying = false;
            }
        }

        object BindingSourceFor(BindableProperty property)
        {
            return property == BindingContextProperty ? _inheritedContext : BindingContext;
        }

        public static void SetInheritedBindingContext(BindableObject bindable, object value)
        {
            var slot = bindable.GetSlot(BindingContextProperty, false);
            if (slot?.Binding != null)
            {
                bindable._inheritedContext = value;
                slot.Binding.Apply(value);
                return;
            }
            if (slot != null && slot.IsSet)
            {
                return;
            }
            if (ReferenceEquals(bindable._inheritedContext, value))
            {
                return;
            }
            bindable._inheritedContext = value;
            bindable.OnPropertyChanged(nameof(BindingContext));
            bindable.BindingContextChanged_();
        }

        void BindingContextChanged_()
        {
            var context = BindingContext;
            List<KeyValuePair<BindableProperty, Slot>> slots;
            lock (_slots)
            {
                slots = new List<KeyValuePair<BindableProperty, Slot>>(_slots);
            }
            foreach (var pair in slots)
            {
                if (pair.Key != BindingContextProperty && pair.Value.Binding != null)
                {
                    pair.Value.Binding.Apply(context);
                }
            }
            OnBindingContextChanged();
        }

        protected virtual void OnBindingContextChanged()
        {
            BindingContextChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnPropertyChanging([CallerMemberName] string propertyName = null)
        {
            PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(propertyName));
        }

        protected void ApplyBindings()
        {
            BindingContextChanged_();
        }

        public void UnapplyBindings()
        {
            lock (_slots)
            {
                foreach (var slot in _slots.Values)
                {
                    slot.Binding?.Unapply();
                }
            }
        }
    }

    public static class BindableObjectExtensions
    {
        public static void SetBinding(this BindableObject self, BindableProperty targetProperty, string path, BindingMode mode = BindingMode.Default,
            IValueConverter converter = null, string stringFormat = null)
        {
            self.SetBinding(targetProperty, new Binding(path, mode, converter, stringFormat: stringFormat));
        }
    }
}
