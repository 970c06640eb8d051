// Stand-in for AdMob's sample script (not AdMob), carried by the scene's "AdMob" object: a shown
// interstitial is a line on standard output.
using System;
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public void ShowInterstitial()
    {
        Console.WriteLine("AdMob: interstitial shown");
    }
}
