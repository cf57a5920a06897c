/*
 * Declares the .NET face of a Java subscriber that receives published events in batches.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Events
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.salesforce.marketingcloud.mellevex.components.events']/interface[@name='EventSubscriber']"
    [Register ("com/salesforce/marketingcloud/mellevex/components/events/EventSubscriber", "", "Com.Salesforce.Marketingcloud.Mellevex.Components.Events.IEventSubscriberInvoker")]
    public partial interface IEventSubscriber : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The JNI signature takes a Java array of Event, which maps to a C# params array. Callers
        /// may pass any number of events, none at all, or a null array.
        /// </summary>
        [Register ("onEventPublished", "([Lcom/salesforce/marketingcloud/mellevex/components/events/Event;)V", "GetOnEventPublished_arrayLcom_salesforce_marketingcloud_mellevex_components_events_Event_Handler:Com.Salesforce.Marketingcloud.Mellevex.Components.Events.IEventSubscriberInvoker, MELLEVEX.Android")]
        void OnEventPublished(params Event[]? events);
    }
}
