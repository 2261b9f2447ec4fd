// Stand-in for the AppLovin ad SDK, an ad service: it prints what it would start, load and show.
using UnityEngine;

public class AppLovin
{
	public static void InitializeSdk() => Engine.Log("AppLovin: initialized");
	public static void PreloadInterstitial() => Engine.Log("AppLovin: interstitial loaded");
	public static void ShowInterstitial() => Engine.Log("AppLovin: interstitial shown");
}
