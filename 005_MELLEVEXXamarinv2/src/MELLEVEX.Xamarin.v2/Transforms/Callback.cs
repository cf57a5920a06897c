/*
 * Declares the .NET face of a Java HTTP callback interface. Its single method receives both the
 * Request and its Response, and either may be null. The connector string points Java-to-.NET calls
 * at a handler getter on ICallbackInvoker in the MELLEVEX.Android assembly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Http
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.http']/interface[@name='Callback']"
    [Register ("com/salesforce/marketingcloud/mellevex/components/http/Callback", "", "Com.Salesforce.Marketingcloud.Mellevex.Components.Http.ICallbackInvoker")]
    public partial interface ICallback : IJavaObject, IDisposable, IJavaPeerable
    {
        [Register ("onResponse", "(Lcom/salesforce/marketingcloud/mellevex/components/http/Request;Lcom/salesforce/marketingcloud/mellevex/components/http/Response;)V", "GetOnResponse_Lcom_salesforce_marketingcloud_mellevex_components_http_Request_Lcom_salesforce_marketingcloud_mellevex_components_http_Response_Handler:Com.Salesforce.Marketingcloud.Mellevex.Components.Http.ICallbackInvoker, MELLEVEX.Android")]
        void OnResponse(Request? request, Response? response);
    }
}
