using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using Refit;
namespace AppShopingCart.CoreRefitInternalGenerated {
    #pragma warning disable
    /// <inheritdoc />
    [ExcludeFromCodeCoverage()]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [AttributeUsage(AttributeTargets.Class | 
                    AttributeTargets.Struct | 
                    AttributeTargets.Field | 
                    AttributeTargets.Property | 
                    AttributeTargets.Method | 
                    AttributeTargets.Delegate | 
                    AttributeTargets.Event | 
                    AttributeTargets.Interface | 
                    AttributeTargets.Constructor | 
                    AttributeTargets.Enum)
    ]
    sealed class PreserveAttribute : Attribute
    {
        //
        // Summary:
        //     Flag to indicate whether or not this member should have all of the members preserved.
        public bool AllMembers;
        //
        // Summary:
        //     Flag to preserve a member conditionally, used by tree shaker in the linker.
        public bool Conditional;
    }
}
#pragma warning restore
