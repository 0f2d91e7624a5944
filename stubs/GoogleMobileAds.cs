// Stand-in for the Google Mobile Ads plug-in, which can't be had here: not the plug-in, only the members that the
// game's scripts call. No network: an ad loads at once, and showing it or destroying a banner prints a line, as the
// engine stand-in does.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public Builder AddTestDevice(string deviceId) => this;
			public Builder AddKeyword(string keyword) => this;
			public AdRequest Build() => new();
		}
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new();
	}

	public enum AdPosition { Top }

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

		public void LoadAd(AdRequest request) => loaded = true;

		public void Show()
		{
			if (loaded)
				Engine.Print($"interstitial {adUnitId} shown");
		}
	}

	public class BannerView
	{
		readonly string adUnitId;
		readonly AdPosition position;
		bool loaded, shown;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void LoadAd(AdRequest request) => loaded = true;

		/// <summary>A banner already on screen stays as it is.</summary>
		public void Show()
		{
			if (loaded && !shown)
			{
				shown = true;
				Engine.Print($"banner {adUnitId} shown at {position}");
			}
		}

		public void Destroy()
		{
			loaded = shown = false;
			Engine.Print($"banner {adUnitId} destroyed");
		}
	}
}
