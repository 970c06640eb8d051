// Stand-in for the Chartboost ad SDK (not Chartboost): interstitials and the more-apps page are
// "loaded" per location, and a shown interstitial is a line on standard output.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default"), MainMenu = new CBLocation("Main Menu");
        readonly string name;

        CBLocation(string name)
        {
            this.name = name;
        }

        public override string ToString() { return name; }
    }

    public static class Chartboost
    {
        static readonly HashSet<CBLocation> interstitials = new HashSet<CBLocation>(), moreApps = new HashSet<CBLocation>();

        public static void cacheInterstitial(CBLocation location) { interstitials.Add(location); }
        public static bool hasInterstitial(CBLocation location) { return interstitials.Contains(location); }
        public static void cacheMoreApps(CBLocation location) { moreApps.Add(location); }
        public static bool hasMoreApps(CBLocation location) { return moreApps.Contains(location); }

        /// <summary>Shows the loaded interstitial and uses it up.</summary>
        public static void showInterstitial(CBLocation location)
        {
            if (interstitials.Remove(location))
                Console.WriteLine("Chartboost: interstitial shown at " + location);
        }
    }
}
