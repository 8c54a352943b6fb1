// Stand-in for the ad plug-in's ad views (not the plug-in): there is no ad network here, so every
// request is filled at once with a blank ad. Showing lists the ads that are on the screen now.
using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;

#pragma warning disable 67 // the events that a blank ad never raises

namespace GoogleMobileAds
{
	public abstract class BlankAd
	{
		public static readonly List<BlankAd> Showing = new List<BlankAd>();
		protected bool loaded, visible, destroyed;

		public event EventHandler<EventArgs> AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			Refresh();
			AdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public void Show()
		{
			visible = true;
			Refresh();
		}

		public void Destroy()
		{
			destroyed = true;
			Refresh();
		}

		protected void Refresh()
		{
			Showing.Remove(this);
			if (loaded && visible && !destroyed)
				Showing.Add(this);
		}
	}
}

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message;
	}

	/// <summary>
	/// A banner is on the screen once it has loaded, until it is hidden or destroyed.
	/// </summary>
	public class BannerView : BlankAd
	{
		readonly AdPosition position;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.position = position;
			visible = true;
		}

		public void Hide()
		{
			visible = false;
			Refresh();
		}

		public override string ToString() => "banner at the " + position.ToString().ToLowerInvariant();
	}

	/// <summary>
	/// An interstitial covers the screen from Show until it is destroyed.
	/// </summary>
	public class InterstitialAd : BlankAd
	{
		public InterstitialAd(string adUnitId)
		{
		}

		public bool IsLoaded() => loaded;

		public override string ToString() => "interstitial";
	}
}
