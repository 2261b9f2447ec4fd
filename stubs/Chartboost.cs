// Stand-in for the Chartboost ad SDK (ChartboostSDK), an ad service: it prints the interstitial
// it would show.
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		readonly string location;
		CBLocation(string location) { this.location = location; }
		public static readonly CBLocation Pause = new CBLocation("Pause");
		public static readonly CBLocation GameOver = new CBLocation("Game Over");
		public override string ToString() => location;
	}

	public class Chartboost
	{
		public static void showInterstitial(CBLocation location) => Engine.Log("Chartboost: interstitial at " + location);
	}
}
