/*
 * Declares the .NET face of a Java event type that serializes itself through ToJson. ToJson
 * returns an Org.Json JSONObject wrapper or null.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Org.Json;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Events
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/interface[@name='MelleVexEvent']"
    [Register ("com/salesforce/marketingcloud/mellevex/components/events/MelleVexEvent", "", "Com.Salesforce.Marketingcloud.Mellevex.Components.Events.IMelleVexEventInvoker")]
    public partial interface IMelleVexEvent : IJavaObject, IDisposable, IJavaPeerable
    {

        [Register ("toJson", "()Lorg/json/JSONObject;", "GetToJsonHandler:Com.Salesforce.Marketingcloud.Mellevex.Components.Events.IMelleVexEventInvoker, MELLEVEX.Android")]
        JSONObject? ToJson();

    }
}
