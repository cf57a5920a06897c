/*
 * Declares an internal SupportedOSPlatformAttribute so that platform annotations in this assembly
 * compile. Because of the Conditional("NEVER") mark, each use of it is dropped from the build
 * unless a NEVER symbol is defined.
 */
namespace System.Runtime.Versioning
{
    [AttributeUsage (AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Enum | AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Module | AttributeTargets.Property | AttributeTargets.Struct, AllowMultiple = true, Inherited = false)]
    [System.Diagnostics.ConditionalAttribute("NEVER")]
    internal sealed class SupportedOSPlatformAttribute : Attribute
    {
        /// <summary>
        /// The platform name is accepted and then discarded, because the attribute stores nothing.
        /// </summary>
        public SupportedOSPlatformAttribute (string platformName)
        {
        }
    }
}
