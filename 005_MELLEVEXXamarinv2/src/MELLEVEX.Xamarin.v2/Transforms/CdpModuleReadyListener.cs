/*
 * Narrows the generic module-ready listener for a CDP module. It inherits IModuleReadyListener and
 * adds a ready overload typed to CdpModuleInterface.
 */
using Android.Runtime;

namespace Com.Salesforce.Marketingcloud.Mellevex.Modules.Cdp
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.cdp']/interface[@name='CdpModuleReadyListener']"
    [Register ("com/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleReadyListener", "", "Com.Salesforce.Marketingcloud.Mellevex.Modules.Cdp.ICdpModuleReadyListenerInvoker")]
    public partial interface ICdpModuleReadyListener : IModuleReadyListener, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// This method shares the Java name ready with the inherited method but has a different JNI
        /// signature, so Java treats it as a separate overload. Any implementer must supply both
        /// methods.
        /// </summary>
        [global::Android.Runtime.Register ("ready", "(Lcom/salesforce/marketingcloud/mellevex/modules/cdp/CdpModuleInterface;)V", "GetReady_Lcom_salesforce_marketingcloud_mellevex_modules_cdp_CdpModuleInterface_Handler:Com.Salesforce.Marketingcloud.Mellevex.Modules.Cdp.ICdpModuleReadyListenerInvoker, MELLEVEX.Android")]
        void Ready(global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Cdp.CdpModuleInterface? module);
    }
}
