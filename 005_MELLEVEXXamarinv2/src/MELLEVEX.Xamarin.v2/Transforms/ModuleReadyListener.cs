/*
 * Declares the base Java module-ready listener, whose ready method receives the module as the
 * generic IModuleInterface. The CDP and push listeners inherit it and add typed overloads, and
 * IConfig.Init accepts it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex.Modules
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules']/interface[@name='ModuleReadyListener']"
    [Register ("com/salesforce/marketingcloud/mellevex/modules/ModuleReadyListener", "", "Com.Salesforce.Marketingcloud.Mellevex.Modules.IModuleReadyListenerInvoker")]
    public partial interface IModuleReadyListener : IJavaObject, IDisposable, IJavaPeerable
    {
        [Register ("ready", "(Lcom/salesforce/marketingcloud/mellevex/modules/ModuleInterface;)V", "GetReady_Lcom_salesforce_marketingcloud_mellevex_modules_ModuleInterface_Handler:Com.Salesforce.Marketingcloud.Mellevex.Modules.IModuleReadyListenerInvoker, MELLEVEX.Android")]
        void Ready(IModuleInterface? module);
    }
}
