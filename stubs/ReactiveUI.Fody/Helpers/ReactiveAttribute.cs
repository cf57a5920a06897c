// Stand-in for ReactiveUI.Fody.Helpers (not served): marks an auto-property whose setter the
// in-solution weaver (stubs/ReactiveUI.Fody/Weaver) rewrites to raise change notification.
using System;

namespace ReactiveUI.Fody.Helpers
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ReactiveAttribute : Attribute
    {
    }
}
