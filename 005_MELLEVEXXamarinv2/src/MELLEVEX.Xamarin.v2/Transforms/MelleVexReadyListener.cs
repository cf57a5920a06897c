/*
 * Declares the .NET face of a Java callback that hands over the MelleVex SDK instance once it is
 * ready.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex {
  // Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex']/interface[@name='MelleVexReadyListener']"
  [Register ("com/salesforce/marketingcloud/mellevex/MelleVexReadyListener", "", "Com.Salesforce.Marketingcloud.Mellevex.IMelleVexReadyListenerInvoker")]
  public partial interface IMelleVexReadyListener : IJavaObject, IDisposable, IJavaPeerable
  {
    /// <summary>
    /// Unlike the other listeners, the sdk parameter is declared non-nullable, so implementations
    /// receive it without a null annotation.
    /// </summary>
    [Register ("ready", "(Lcom/salesforce/marketingcloud/mellevex/MelleVex;)V", "GetReady_Lcom_salesforce_marketingcloud_mellevex_MelleVex_Handler:Com.Salesforce.Marketingcloud.Mellevex.IMelleVexReadyListenerInvoker, MELLEVEX.Android")]
    void Ready (global::Com.Salesforce.Marketingcloud.Mellevex.MelleVex sdk);
  }
}
