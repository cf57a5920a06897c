/*
 * Android implementations of three service interfaces that the shared app resolves through
 * DependencyService. The device id comes from the ANDROID_ID secure setting. Analytics events go
 * to Firebase, with every parameter packed into a Bundle as a string. The Marketing Cloud profile
 * id is set on an Identity built from that same device id, and two LogEvent overloads funnel into
 * the dictionary overload.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Provider;
using AppShopingCart.Interfaces;
using AppShopingCart.Services.Interfaces;
using Com.Salesforce.Marketingcloud.Mellevex.Components.Identity;
using Firebase.Analytics;
using Application = Android.App.Application;

namespace AppShopingCart.Droid.Services
{
    // The phone's ANDROID_ID: the device id the API calls carry.
    public class GetDeviceInfo : IGetDeviceInfo
    {
        public string GetDeviceID()
        {
            return Settings.Secure.GetString(Application.Context.ContentResolver, Settings.Secure.AndroidId);
        }
    }

    public class FirebaseAnalyticsService : IFirebaseAnalyticsService
    {
        static FirebaseAnalytics Analytics => FirebaseAnalytics.GetInstance(Application.Context);

        public void LogEvent(string eventId)
        {
            LogEvent(eventId, (Dictionary<string, string>)null);
        }

        public void LogEvent(string eventId, string paramName, string value)
        {
            LogEvent(eventId, new Dictionary<string, string> { { paramName, value } });
        }

        public void LogEvent(string eventId, Dictionary<string, string> parameters)
        {
            var bundle = new Bundle();
            // A null dictionary, as passed by LogEvent(eventId), yields an empty bundle, so the
            // event is still logged with no parameters.
            foreach (var pair in parameters ?? new Dictionary<string, string>())
            {
                bundle.PutString(pair.Key, pair.Value);
            }
            Analytics.LogEvent(eventId, bundle);
        }

        public void SetUserProperty(string name, string value)
        {
            Analytics.SetUserProperty(name, value);
        }
    }

    // The signed-in user becomes the Marketing Cloud contact of this device.
    public class SalesforceMarketingService : ISalesforceMarketingService
    {
        public void SetProfileId(string profileId)
        {
            // The device id is read anew on each call, and Identity receives null as its second
            // argument.
            new Identity(new GetDeviceInfo().GetDeviceID(), null).SetProfileId(profileId);
        }
    }
}
