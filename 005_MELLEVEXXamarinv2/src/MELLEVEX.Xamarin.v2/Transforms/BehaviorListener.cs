/*
 * Declares the .NET face of a Java listener interface with one callback that receives a Behavior,
 * which may be null. The Register strings tie the interface and its method to their Java names and
 * JNI signature, and name IBehaviorListenerInvoker as the wrapper for Java-side implementations.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors {
  // Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.behaviors']/interface[@name='BehaviorListener']"
  [Register ("com/salesforce/marketingcloud/mellevex/components/behaviors/BehaviorListener", "", "Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorListenerInvoker")]
  public partial interface IBehaviorListener : IJavaObject, IDisposable, IJavaPeerable {
    [Register ("onBehavior", "(Lcom/salesforce/marketingcloud/mellevex/components/behaviors/Behavior;)V", "GetOnBehavior_Lcom_salesforce_marketingcloud_mellevex_components_behaviors_Behavior_Handler:Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.IBehaviorListenerInvoker, MELLEVEX.Android")]
    void OnBehavior(global::Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors.Behavior? behavior);
  }
}
