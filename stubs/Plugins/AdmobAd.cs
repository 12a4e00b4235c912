// Stands in for the AdmobAd plugin (AdMob banners and interstitials).
// A replacement written from its callers in src/ (AdvertisementManager.cs and the screens), not
// the original plugin: no ad is fetched; each request is logged and the banner state is kept
// for the host to show.
using UnityEngine;

public class AdmobAd {

	public enum BannerAdType { Universal_Banner_320x50, Tablets_IAB_MRect_300x250 }

	public enum AdLayout { Top_Centered, Middle_Centered, Bottom_Centered, Bottom_Left }

	static AdmobAd instance;

	public string Id;
	public bool BannerShown;
	public BannerAdType BannerType;
	public AdLayout BannerLayout;
	public Vector2 BannerOffset;
	public int InterstitialsRequested;

	public static AdmobAd Instance()
	{
		if (instance == null)
			instance = new AdmobAd();
		return instance;
	}

	public void Init(string id)
	{
		Id = id;
		Debug.Log("AdmobAd Init " + id);
	}

	public void LoadBannerAd(BannerAdType type, AdLayout layout)
	{
		LoadBannerAd(type, layout, new Vector2(0f, 0f), false);
	}

	public void LoadBannerAd(BannerAdType type, AdLayout layout, Vector2 offset, bool flag)
	{
		BannerShown = true;
		BannerType = type;
		BannerLayout = layout;
		BannerOffset = offset;
		Debug.Log("AdmobAd banner " + type + " " + layout + " " + Id);
	}

	public void DestroyBannerAd()
	{
		BannerShown = false;
		Debug.Log("AdmobAd banner destroyed");
	}

	public void LoadInterstitialAd(bool flag)
	{
		InterstitialsRequested++;
		Debug.Log("AdmobAd interstitial " + Id);
	}

} // end class
