// Stand-in for the AdMob interstitial plug-in (an ad service, not rebuilt): it shows no ad and only
// says that one was asked for.
using System;
using UnityEngine;

public class AdmobVNTISInterstitial : MonoBehaviour
{
	public int asked;

	public void initializeInterstitial()
	{
		asked++;
		Console.WriteLine("ad plug-in: an interstitial was asked for (no ad is shown)");
	}
}
