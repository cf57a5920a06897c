// Stand-in for Xamarin.Forms (not served here): the object model the app runs on; no renderer.
// Styles, setters, triggers and data triggers that apply and revert, visual states, behaviors.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public interface IAttachedObject
    {
        void AttachTo(BindableObject bindable);
        void DetachFrom(BindableObject bindable);
    }

    // Marks the constructor parameter the XAML loader fills from an attribute (e.g. Style TargetType).
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class ParameterAttribute : Attribute
    {
        public ParameterAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    [ContentProperty("Setters")]
    public sealed class Style
    {
        public Style([Parameter("TargetType")] Type targetType)
        {
            TargetType = targetType ?? throw new ArgumentNullException(nameof(targetType));
        }

        public Type TargetType { get; }
        public Style BasedOn { get; set; }
        public string BaseResourceKey { get; set; }
        public bool ApplyToDerivedTypes { get; set; }
        public bool CanCascade { get; set; }
        public string Class { get; set; }
        public IList<Setter> Setters { get; } = new List<Setter>();
        public IList<TriggerBase> Triggers { get; } = new List<TriggerBase>();

        internal void Apply(BindableObject target)
        {
            BasedOnFor(target)?.Apply(target);
            foreach (var setter in Setters)
            {
                setter.ApplyFromStyle(target);
            }
            foreach (IAttachedObject trigger in Triggers)
            {
                trigger.AttachTo(target);
            }
        }

        internal void UnApply(BindableObject target)
        {
            foreach (IAttachedObject trigger in Triggers)
            {
                trigger.DetachFrom(target);
            }
            foreach (var setter in Setters)
            {
                setter.UnApplyFromStyle(target);
            }
            BasedOnFor(target)?.UnApply(target);
        }

        Style BasedOnFor(BindableObject target)
        {
            if (BasedOn != null || BaseResourceKey == null)
            {
                return BasedOn;
            }
            return target is Element e && e.TryGetResource(BaseResourceKey, out var value) ? value as Style : null;
        }
    }

    [ContentProperty("Value")]
    public sealed class Setter
    {
        public BindableProperty Property { get; set; }
        public object Value { get; set; }
        /// <summary>
        /// This stub never reads TargetName, so a setter always acts on the object it is applied
        /// to; Xamarin.Forms applies a setter that has a TargetName to the element of that name in
        /// the target's scope.
        /// </summary>
        public string TargetName { get; set; }

        internal object ValueFor(BindableProperty property)
        {
            var value = Value;
            if (value is VisualStateGroupList list)
            {
                return list.Clone();
            }
            ValueConverter.TryConvert(ref value, property.ReturnType);
            return value;
        }

        internal void ApplyFromStyle(BindableObject target)
        {
            if (Property == null)
            {
                return;
            }
            if (Value is BindingBase binding)
            {
                if (!target.IsSet(Property))
                {
                    target.SetBinding(Property, binding);
                }
                return;
            }
            target.SetValueCore(Property, ValueFor(Property), BindableObject.ValueSource.Style, false);
        }

        internal void UnApplyFromStyle(BindableObject target)
        {
            if (Property == null)
            {
                return;
            }
            target.GetSavedValue(Property, out var wasSet, out var source);
            if (wasSet && source == BindableObject.ValueSource.Style)
            {
                target.ClearValue(Property);
            }
        }

        // Applies over everything and returns how to put the old value back.
        internal Action ApplyOver(BindableObject target)
        {
            if (Property == null)
            {
                return () => { };
            }
            var old = target.GetSavedValue(Property, out var wasSet, out var source);
            target.SetValueCore(Property, ValueFor(Property), BindableObject.ValueSource.Trigger, true);
            return () => target.RestoreValue(Property, old, wasSet, source);
        }
    }

    public abstract class TriggerAction
    {
        protected internal abstract void Invoke(object sender);
    }

    public abstract class TriggerBase : BindableObject, IAttachedObject
    {
        readonly ConditionalWeakTable<BindableObject, State> _states = new ConditionalWeakTable<BindableObject, State>();

        internal TriggerBase(Type targetType)
        {
            TargetType = targetType;
        }

        public Type TargetType { get; }
        public IList<Setter> Setters { get; } = new List<Setter>();
        public IList<TriggerAction> EnterActions { get; } = new List<TriggerAction>();
        public IList<TriggerAction> ExitActions { get; } = new List<TriggerAction>();
        public bool IsSealed { get; private set; }

        sealed class State
        {
            public bool Active;
            public List<Action> Restore = new List<Action>();
            public Action Detach;
        }

        void IAttachedObject.AttachTo(BindableObject bindable)
        {
            IsSealed = true;
            var state = new State();
            _states.AddOrUpdate(bindable, state);
            state.Detach = Watch(bindable, () => Evaluate(bindable));
            Evaluate(bindable);
        }

        void IAttachedObject.DetachFrom(BindableObject bindable)
        {
            if (_states.TryGetValue(bindable, out var state))
            {
                state.Detach?.Invoke();
                Deactivate(bindable, state);
                _states.Remove(bindable);
            }
        }

        void Evaluate(BindableObject bindable)
        {
            if (!_states.TryGetValue(bindable, out var state))
            {
                return;
            }
            var matches = Matches(bindable);
            if (matches && !state.Active)
            {
                state.Active = true;
                foreach (var setter in Setters)
                {
                    state.Restore.Add(setter.ApplyOver(bindable));
                }
                foreach (var action in EnterActions)
                {
                    action.Invoke(bindable);
                }
            }
            else if (!matches && state.Active)
            {
                Deactivate(bindable, state);
                foreach (var action in ExitActions)
                {
                    action.Invoke(bindable);
                }
            }
        }

        static void Deactivate(BindableObject bindable, State state)
        {
            if (!state.Active)
            {
                return;
            }
            state.Active = false;
            for (int i = state.Restore.Count - 1; i >= 0; i--)
            {
                state.Restore[i]();
            }
            state.Restore.Clear();
        }

        internal abstract Action Watch(BindableObject bindable, Action changed);

        internal abstract bool Matches(BindableObject bindable);

        internal static bool ValueEquals(object actual, object expected)
        {
            if (Equals(actual, expected))
            {
                return true;
            }
            if (actual == null || expected == null)
            {
                return false;
            }
            var e = expected;
            if (ValueConverter.TryConvert(ref e, actual.GetType()) && Equals(actual, e))
            {
                return true;
            }
            return string.Equals(Convert.ToString(actual, CultureInfo.InvariantCulture), Convert.ToString(expected, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
        }
    }

    [ContentProperty("Setters")]
    public sealed class Trigger : TriggerBase
    {
        public Trigger([Parameter("TargetType")] Type targetType) : base(targetType)
        {
        }

        public BindableProperty Property { get; set; }
        public object Value { get; set; }

        internal override Action Watch(BindableObject bindable, Action changed)
        {
            PropertyChangedEventHandler handler = (s, e) =>
            {
                if (Property != null && e.PropertyName == Property.PropertyName)
                {
                    changed();
                }
            };
            bindable.PropertyChanged += handler;
            return () => bindable.PropertyChanged -= handler;
        }

        internal override bool Matches(BindableObject bindable)
        {
            return Property != null && ValueEquals(bindable.GetValue(Property), Value);
        }
    }

    [ContentProperty("Setters")]
    public sealed class DataTrigger : TriggerBase
    {
        readonly BindableProperty _probe;

        public DataTrigger([Parameter("TargetType")] Type targetType) : base(targetType)
        {
            _probe = BindableProperty.CreateAttached("DataTriggerValue", typeof(object), typeof(DataTrigger));
        }

        public BindingBase Binding { get; set; }
        public object Value { get; set; }

        internal override Action Watch(BindableObject bindable, Action changed)
        {
            PropertyChangedEventHandler handler = (s, e) =>
            {
                if (e.PropertyName == _probe.PropertyName)
                {
                    changed();
                }
            };
            bindable.PropertyChanged += handler;
            if (Binding != null)
            {
                bindable.SetBinding(_probe, Binding);
            }
            return () =>
            {
                bindable.PropertyChanged -= handler;
                bindable.RemoveBinding(_probe);
            };
        }

        internal override bool Matches(BindableObject bindable)
        {
            return ValueEquals(bindable.GetValue(_probe), Value);
        }
    }

    public abstract class Behavior : BindableObject, IAttachedObject
    {
        internal Behavior(Type associatedType)
        {
            AssociatedType = associatedType;
        }

        protected Type AssociatedType { get; }

        /// <summary>
        /// There is no type check before attaching here. Xamarin.Forms throws
        /// InvalidOperationException when the object is not an instance of AssociatedType, while in
        /// this stub a wrong type fails only at the cast in Behavior&lt;T&gt;.
        /// </summary>
        void IAttachedObject.AttachTo(BindableObject bindable)
        {
            OnAttachedTo(bindable);
        }

        void IAttachedObject.DetachFrom(BindableObject bindable)
        {
            OnDetachingFrom(bindable);
        }

        protected virtual void OnAttachedTo(BindableObject bindable)
        {
        }

        protected virtual void OnDetachingFrom(BindableObject bindable)
        {
        }
    }

    public abstract class Behavior<T> : Behavior where T : BindableObject
    {
        protected Behavior() : base(typeof(T))
        {
        }

        protected override void OnAttachedTo(BindableObject bindable)
        {
            base.OnAttachedTo(bindable);
            OnAttachedTo((T)bindable);
        }

        protected override void OnDetachingFrom(BindableObject bindable)
        {
            OnDetachingFrom((T)bindable);
            base.OnDetachingFrom(bindable);
        }

        protected virtual void OnAttachedTo(T bindable)
        {
        }

        protected virtual void OnDetachingFrom(T bindable)
        {
        }
    }

    [ContentProperty("Setters")]
    public sealed class VisualState
    {
        public string Name { get; set; }
        public IList<Setter> Setters { get; } = new List<Setter>();
        public Type TargetType { get; set; }
    }

    [ContentProperty("States")]
    public sealed class VisualStateGroup
    {
        public string Name { get; set; }
        public Type TargetType { get; set; }
        public IList<VisualState> States { get; } = new List<VisualState>();
        public VisualState CurrentState { get; internal set; }
    }

    public class VisualStateGroupList : ObservableCollection<VisualStateGroup>
    {
        internal VisualStateGroupList Clone()
        {
            var clone = new VisualStateGroupList();
            foreach (var group in this)
            {
                var g = new VisualStateGroup { Name = group.Name, TargetType = group.TargetType };
                foreach (var state in group.States)
                {
                    g.States.Add(state);
                }
                clone.Add(g);
            }
            return clone;
        }
    }

    // Visual state groups are kept; GoToState applies a state's setters (Normal when the groups arrive, Selected for selected items).
    public static class VisualStateManager
    {
        public static readonly BindableProperty VisualStateGroupsProperty = BindableProperty.CreateAttached("VisualStateGroups", typeof(IList<VisualStateGroup>), typeof(VisualElement),
            propertyChanged: (b, o, n) => GoToState((VisualElement)b, CommonStates.Normal),
            defaultValueCreator: b => new VisualStateGroupList());

        static readonly ConditionalWeakTable<VisualStateGroup, List<Action>> _restore = new ConditionalWeakTable<VisualStateGroup, List<Action>>();

        public static class CommonStates
        {
            public const string Normal = "Normal";
            public const string Disabled = "Disabled";
            public const string Focused = "Focused";
            public const string Selected = "Selected";
        }

        public static IList<VisualStateGroup> GetVisualStateGroups(VisualElement visualElement)
        {
            return (IList<VisualStateGroup>)visualElement.GetValue(VisualStateGroupsProperty);
        }

        public static void SetVisualStateGroups(VisualElement visualElement, IList<VisualStateGroup> value)
        {
            visualElement.SetValue(VisualStateGroupsProperty, value);
        }

        public static bool HasVisualStateGroups(this VisualElement element)
        {
            return element.IsSet(VisualStateGroupsProperty);
        }

        public static bool GoToState(VisualElement visualElement, string name)
        {
            if (!visualElement.IsSet(VisualStateGroupsProperty))
            {
                return false;
            }
            bool found = false;
            foreach (var group in GetVisualStateGroups(visualElement) ?? new List<VisualStateGroup>())
            {
                var state = group.States.FirstOrDefault(s => s.Name == name);
                if (state == null || state == group.CurrentState)
                {
                    found |= state != null;
                    continue;
                }
                found = true;
                var restore = _restore.GetOrCreateValue(group);
                for (int i = restore.Count - 1; i >= 0; i--)
                {
                    restore[i]();
                }
                restore.Clear();
                group.CurrentState = state;
                foreach (var setter in state.Setters)
                {
                    restore.Add(setter.ApplyOver(visualElement));
                }
            }
            return found;
        }
    }
}
