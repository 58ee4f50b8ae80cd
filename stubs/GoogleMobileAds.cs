// Stand-in for GoogleMobileAds.Api (the ad service): an ad loads blank at once, is loaded until it
// is shown or destroyed, and Show raises opened then closed; shown lists what was shown.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api {

	public class AdFailedToLoadEventArgs : EventArgs {
		public string Message;
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build () {
				return new AdRequest ();
			}
		}
	}

	public enum AdSize {
		SmartBanner
	}

	public enum AdPosition {
		Bottom
	}

	public class Ad {
		public static List<string> shown = new List<string> ();
		protected string unitId;
		protected bool loaded;

		public event EventHandler<EventArgs> AdLoaded = delegate {};
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad = delegate {};
		public event EventHandler<EventArgs> AdOpened = delegate {};
		public event EventHandler<EventArgs> AdClosing = delegate {};
		public event EventHandler<EventArgs> AdClosed = delegate {};
		public event EventHandler<EventArgs> AdLeftApplication = delegate {};

		/// <summary>
		/// AdLoaded fires before this returns, where the real SDK raises it later, after a network
		/// load.
		/// </summary>
		public void LoadAd (AdRequest request) {
			loaded = true;
			AdLoaded (this, EventArgs.Empty);
		}

		/// <summary>
		/// All three fire at once here, whereas a real ad closes only when the user closes it.
		/// </summary>
		protected void Open () {
			AdOpened (this, EventArgs.Empty);
			AdClosing (this, EventArgs.Empty);
			AdClosed (this, EventArgs.Empty);
		}

		public void Destroy () {
			loaded = false;
		}
	}

	public class BannerView : Ad {
		public static bool visible;

		public BannerView (string unitId, AdSize size, AdPosition position) {
			this.unitId = unitId;
		}

		public void Show () {
			visible = loaded;
		}

		public void Hide () {
			visible = false;
		}
	}

	public class InterstitialAd : Ad {
		public InterstitialAd (string unitId) {
			this.unitId = unitId;
		}

		public bool IsLoaded () {
			return loaded;
		}

		public void Show () {
			if (loaded) {
				loaded = false;
				shown.Add (unitId);
				Open ();
			}
		}
	}
}
