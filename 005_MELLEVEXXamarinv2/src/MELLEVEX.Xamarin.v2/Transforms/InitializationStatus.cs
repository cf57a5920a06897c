/*
 * Declares the .NET face of a Java object that reports its initialization state as one raw JNI
 * int, read through getStatus, with no enum wrapping it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex']/interface[@name='InitializationStatus']"
    [Register ("com/salesforce/marketingcloud/mellevex/InitializationStatus", "", "Com.Salesforce.Marketingcloud.Mellevex.IInitializationStatusInvoker")]
    public partial interface IInitializationStatus : IJavaObject, IDisposable, IJavaPeerable
    {
        int Status {
            [Register ("getStatus", "()I", "GetGetStatusHandler:Com.Salesforce.Marketingcloud.Mellevex.IInitializationStatusInvoker, MELLEVEX.Android")] get;
        }
    }
}
