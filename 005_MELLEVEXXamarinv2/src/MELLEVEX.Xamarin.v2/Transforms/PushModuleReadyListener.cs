/*
 * Narrows the generic module-ready listener for the push module. It inherits IModuleReadyListener
 * and adds a ready overload typed to PushModuleInterface.
 */
using Android.Runtime;

namespace Com.Salesforce.Marketingcloud.Mellevex.Modules.Push
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.modules.push']/interface[@name='PushModuleReadyListener']"
    [Register ("com/salesforce/marketingcloud/mellevex/modules/push/PushModuleReadyListener", "", "Com.Salesforce.Marketingcloud.Mellevex.Modules.Push.IPushModuleReadyListenerInvoker")]
    public partial interface IPushModuleReadyListener : IModuleReadyListener, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// This method has the same Java name as the inherited ready but a different JNI signature,
        /// so both overloads coexist and any implementer must provide both. Its handler getter
        /// lives on IPushModuleReadyListenerInvoker.
        /// </summary>
        [global::Android.Runtime.Register ("ready", "(Lcom/salesforce/marketingcloud/mellevex/modules/push/PushModuleInterface;)V", "GetReady_Lcom_salesforce_marketingcloud_mellevex_modules_push_PushModuleInterface_Handler:Com.Salesforce.Marketingcloud.Mellevex.Modules.Push.IPushModuleReadyListenerInvoker, MELLEVEX.Android")]
        void Ready(global::Com.Salesforce.Marketingcloud.Mellevex.Modules.Push.PushModuleInterface? module);
    }
}
