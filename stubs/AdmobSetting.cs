// A plain stand-in for the AdMob interstitial service, which does not run here: it says what it shows.
using System;

public class AdmobSetting
{
	public static AdmobSetting instance = new AdmobSetting();
	private bool loaded;
	public void reqestInterstitial()
	{
		this.loaded = true;
	}
	public void showinterstitial()
	{
		Console.WriteLine(this.loaded ? "ad: shows the loaded interstitial" : "ad: no interstitial loaded");
		this.loaded = false;
	}
}
