// Stand-in for the App Center packages (Microsoft.AppCenter, .Analytics and .Crashes), which no
// registry here serves: nothing is sent anywhere; each call writes one line to standard error.
using System;
using System.Linq;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services) =>
            Console.Error.WriteLine("[AppCenter] start: " + string.Join(", ", services.Select(s => s.Name)));
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static void TrackEvent(string name) => Console.Error.WriteLine("[AppCenter] event: " + name);
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static void TrackError(Exception exception) => Console.Error.WriteLine("[AppCenter] error: " + exception.Message);
    }
}
