// Stand-in for the Umeng analytics SDK (Umeng), used by GoGame and Example. No server: each call
// is written to the console as an event line, and only while its log is enabled.
using System;

namespace Umeng
{
    public static class Analytics
    {
        static bool log;

        internal static void Event(string line)
        {
            if (log)
            {
                Console.WriteLine("Umeng: " + line);
            }
        }

        public static void StartWithAppKeyAndChannelId(string appKey, string channelId)
        {
            Event("start " + appKey + " " + channelId);
        }

        public static void SetLogEnabled(bool value)
        {
            log = value;
        }

        public static void EventBegin(string eventId)
        {
            Event("event begin " + eventId);
        }
    }

    public static class GA
    {
        public static void StartLevel(string level)
        {
            Analytics.Event("start level " + level);
        }

        public static void FinishLevel(string level)
        {
            Analytics.Event("finish level " + level);
        }
    }
}
