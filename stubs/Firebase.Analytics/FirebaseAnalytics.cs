// Stand-in for Firebase.Analytics.FirebaseAnalytics (Xamarin.Firebase.Analytics, not served here): no Google Play
// services here; each event and user property is written to the log (tag "FA") as the real SDK does in debug mode.
using Android.Content;
using Android.OS;
using Android.Util;

namespace Firebase.Analytics
{
    public sealed class FirebaseAnalytics : Java.Lang.Object
    {
        static FirebaseAnalytics _instance;

        FirebaseAnalytics()
        {
        }

        public static FirebaseAnalytics GetInstance(Context context)
        {
            return _instance ??= new FirebaseAnalytics();
        }

        public void LogEvent(string name, Bundle parameters)
        {
            Log.Info("FA", "Logging event: name=" + name + ", params=" + (parameters?.ToString() ?? "Bundle[{}]"));
        }

        public void SetUserProperty(string name, string value)
        {
            Log.Info("FA", "Setting user property: " + name + ", " + value);
        }

        public void SetUserId(string id)
        {
            Log.Info("FA", "Setting user id: " + id);
        }
    }
}
