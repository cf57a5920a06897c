/*
 * Declares the .NET face of a Java module as ready listeners see it, with two read-only getters.
 * One returns the module's ModuleIdentity from the identity namespace. The other returns its state
 * as an Org.Json JSONObject.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Salesforce.Marketingcloud.Mellevex.Components.Identity;
using Org.Json;

namespace Com.Salesforce.Marketingcloud.Mellevex.Modules
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules']/interface[@name='ModuleInterface']"
    [Register ("com/salesforce/marketingcloud/mellevex/modules/ModuleInterface", "", "Com.Salesforce.Marketingcloud.Mellevex.Modules.IModuleInterfaceInvoker")]
    public partial interface IModuleInterface : IJavaObject, IDisposable, IJavaPeerable
    {

        ModuleIdentity? ModuleIdentity {
            [Register ("getModuleIdentity", "()Lcom/salesforce/marketingcloud/mellevex/components/identity/ModuleIdentity;", "GetGetModuleIdentityHandler:Com.Salesforce.Marketingcloud.Mellevex.Modules.IModuleInterfaceInvoker, MELLEVEX.Android")] get;
        }

        /// <summary>
        /// Both properties may return null, as their nullable types mark.
        /// </summary>
        JSONObject? State {
            [Register ("getState", "()Lorg/json/JSONObject;", "GetGetStateHandler:Com.Salesforce.Marketingcloud.Mellevex.Modules.IModuleInterfaceInvoker, MELLEVEX.Android")] get;
        }

    }
}
