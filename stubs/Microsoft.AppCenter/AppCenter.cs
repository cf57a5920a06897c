// Stand-in for Microsoft.AppCenter, .Analytics and .Crashes (not served here): nothing is sent anywhere;
// each call writes one line to the trace log.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Microsoft.AppCenter
{
    public enum LogLevel
    {
        Verbose, Debug, Info, Warn, Error, Assert, None
    }

    public static class AppCenter
    {
        public static LogLevel LogLevel { get; set; } = LogLevel.Warn;

        /// <summary>
        /// The secret is ignored and no service is started, whereas App Center uses the secret to
        /// start each listed service.
        /// </summary>
        public static void Start(string appSecret, params Type[] services)
        {
            Trace.WriteLine("[AppCenter] start " + string.Join(", ", (services ?? Type.EmptyTypes).Select(s => s.Name)));
        }

        public static void SetUserId(string userId)
        {
            Trace.WriteLine("[AppCenter] user " + userId);
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public class ErrorAttachmentLog
    {
    }

    public static class Crashes
    {
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null, params ErrorAttachmentLog[] attachments)
        {
            Trace.WriteLine("[AppCenter] error " + exception?.GetType().Name + ": " + exception?.Message);
        }
    }
}
