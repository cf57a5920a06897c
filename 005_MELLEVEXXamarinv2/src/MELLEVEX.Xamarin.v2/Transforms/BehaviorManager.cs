/*
 * Declares the .NET face of a Java manager that subscribes and unsubscribes IBehaviorListener
 * objects. A caller passes a Java EnumSet of behavior types together with a listener to register,
 * and passes a listener alone to the unregister call; IBehaviorManagerInvoker forwards both calls
 * over JNI.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.behaviors']/interface[@name='BehaviorManager']"
    [Register ("com/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorManager", "", "Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorManagerInvoker")]
    public partial interface IBehaviorManager : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The JNI signature fixes the argument order: the EnumSet comes first and the listener
        /// second. The invoker fills its argument array in that same order.
        /// </summary>
        [Register ("registerForBehaviors", "(Ljava/util/EnumSet;Lcom/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorListener;)V", "GetRegisterForBehaviors_Ljava_util_EnumSet_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_Handler:Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorManagerInvoker, MELLEVEX.Android")]
        void RegisterForBehaviors(Java.Util.EnumSet? behaviorTypes, IBehaviorListener? listener);

        [Register ("unregisterForAllBehaviors", "(Lcom/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorListener;)V", "GetUnregisterForAllBehaviors_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_BehaviorListener_Handler:Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorManagerInvoker, MELLEVEX.Android")]
        void UnregisterForAllBehaviors(IBehaviorListener? listener);

    }
}
