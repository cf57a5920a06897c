/*
 * Declares the .NET face of a Java log sink. Each log entry arrives as a level, a tag, a message
 * and an optional Java Throwable.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Logging
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.logging']/interface[@name='LogListener']"
    [Register ("com/salesforce/marketingcloud/mellevex/components/logging/LogListener", "", "Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.ILogListenerInvoker")]
    public partial interface ILogListener : IJavaObject, IDisposable, IJavaPeerable
    {

        /// <summary>
        /// The .NET name is Out and the Java name is out. Throwable here is Java.Lang.Throwable
        /// from the using directive, not a .NET exception. Every argument may be null.
        /// </summary>
        [Register ("out", "(Lcom/salesforce/marketingcloud/mellevex/components/logging/LogLevel;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetOut_Lcom_salesforce_marketingcloud_mellevex_components_logging_LogLevel_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Salesforce.Marketingcloud.Mellevex.Components.Logging.ILogListenerInvoker, MELLEVEX.Android")]
        void Out(LogLevel? level, string? tag, string? message, Throwable? throwable);

    }
}
