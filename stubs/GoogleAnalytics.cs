// Stand-in for the Google Analytics bridge on the Android activity (not Google's): each event is
// recorded as a line on standard output.
using System;

public class GoogleAnalytics
{
    public static readonly Activity GAActivity = new Activity();

    public class Activity
    {
        public void Call(string method, params object[] args)
        {
            Console.WriteLine("Analytics: " + method + "(" + string.Join(", ", args) + ")");
        }
    }
}
