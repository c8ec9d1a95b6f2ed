// Stand-ins for Unity Analytics, which prints each event, and Unity Ads, where an ad is ready only
// when the host made one available.
using System;
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            List<string> values = new List<string>();
            foreach (KeyValuePair<string, object> pair in eventData)
                values.Add(pair.Key + "= " + pair.Value);
            Console.WriteLine("Analytics " + customEventName + ": " + string.Join(", ", values));
        }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        // Set by the host's ad switch.
        public static bool Available;

        public static bool IsReady()
        {
            return Available;
        }

        public static void Show(string placementId = "video")
        {
            Console.WriteLine("Unity Ads: shows " + placementId);
        }
    }
}
