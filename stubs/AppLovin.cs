// Stand-in for the AppLovin ads SDK: it logs its call.
using UnityEngine;

public static class AppLovin
{
    public static void ShowInterstitial() => Debug.Log("AppLovin: interstitial shown");
}
