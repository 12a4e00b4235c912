/*
 * Shows a full-screen ad overlay, drawn with immediate-mode GUI over an AdMob rectangle banner,
 * and also makes simple banner and interstitial calls. ShowFullScreenAdd sets the lock time and
 * turns the overlay on. Update then advances the timer each frame until the wait has passed. OnGUI
 * draws the background, the progress bar and, once the wait is over, the close button. Pressing
 * that button destroys the banner, resets the timer and raises the static close event.
 */
using UnityEngine;

public class AdvertisementManager : MonoBehaviour {

	public Texture2D progressBackground;
	public Texture2D progressForground;
	public Texture2D NoInternetPicture;
	public bool showGuiButtons = true;

	private float loadingTime;
	private float barWidth = Screen.width;
	/// <summary>
	/// The three test buttons sit side by side, so each gets a third of the shorter screen side
	/// less 40 pixels; on a 720x1280 screen that is (720-40)/3 ≈ 226.7.
	/// </summary>
	private float _buttonWidth = (Mathf.Min(Screen.height, Screen.width) - 40f) / 3f;
	private float _buttonHeight = 60f;

	public Texture2D bgTexture;
	public Texture2D ButonClose;
	public float offsetX;
	public float offsetY;
	public float buttonScale;

	string deviceType;
	bool canBeClosed;
	float currentTime;
	bool showFullScreenAdd = false;
	float progress = 0;
	float barHeight;
	Camera adsCamera;
	bool wifiActive = false;

	public delegate void FullScreenAddClosed();

	/// <summary>
	/// Because the event is static, listeners hear the close of any manager instance;
	/// TriggerFullScreenAddClose skips the call when nobody has subscribed.
	/// </summary>
	public static event FullScreenAddClosed onFullScreenAddClosed;

	// Use this for initialization
	void Start () {
		SetCamera(GameObject.Find("Main Camera").camera);
		barHeight = Screen.height / 20;
		DontDestroyOnLoad(gameObject);
	}
	public void SetCamera(Camera _camera)
	{
		adsCamera = _camera;
	}

	public static void TriggerFullScreenAddClose()
	{
		if (onFullScreenAddClosed != null)
		{
			onFullScreenAddClosed();
		}
	}
	/* Shows fullscreen add
	 * --------------------------------------------------
	 * parameters
	 * bannerID - id of the banner : e.g. : ca-app-pub-0000000000000000/0000000000
	 * _loadingTime - how much time the add will be locked for user's participation
	 * 
	 */
	public void ShowFullScreenAdd(string bannerID,float _loadingTime)
	{
		
		loadingTime = _loadingTime;
		// Any reachability other than NotReachable counts as online, and this flag decides whether
		// the offline picture is drawn.
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			wifiActive = true;
		}
		else
			wifiActive = false;
		showFullScreenAdd = true;

		AdmobAd.Instance().Init(bannerID);
		AdmobAd.Instance().LoadBannerAd(AdmobAd.BannerAdType.Tablets_IAB_MRect_300x250, AdmobAd.AdLayout.Middle_Centered);
	}
	// Update is called once per frame
	void Update () {
		if (showFullScreenAdd == true && canBeClosed == false) {
			currentTime += Time.deltaTime;
			// Progress is the fraction of the wait that has passed: 1.5 s of a 3 s wait gives 0.5,
			// a half-filled bar. Past the wait, progress is pinned to 1 and the close button
			// appears.
			progress = currentTime / loadingTime;
			if (currentTime > loadingTime) {
				canBeClosed = true;
				progress = 1;
			}
		}
	}

	void CloseFullScreenAds() {
		canBeClosed = false;
		showFullScreenAdd = false;
		currentTime = 0;
		AdmobAd.Instance().DestroyBannerAd();
		TriggerFullScreenAddClose();
	}

	public static void CloseBannerAds()
	{
		AdmobAd.Instance().DestroyBannerAd();
	}

	// shows basic banner upfront
	public void ShowBannerAdd(string bannerId,AdmobAd.BannerAdType bannerType,AdmobAd.AdLayout position,int offsetX,int offsetY)
	{
		AdmobAd.Instance().Init(bannerId);
		AdmobAd.Instance().LoadBannerAd( bannerType , position , new Vector2(offsetX,offsetY), false );
	}

	public void ShowInterstitialAdd()
	{
		//usually you should check internet connectivity before showing the ads.
		AdmobAd.Instance().LoadInterstitialAd(false);
	}

	void OnGUI()
	{
		if (showFullScreenAdd == true) {
			// Sizes the offline picture in 160-dpi units, so a 320-dpi screen draws the 300x250
			// picture at 600x500 pixels, centred.
			float scaleMultiplayer = Screen.dpi / 160.0f;
			Rect drawingRect = new Rect (0, 0, Screen.width, Screen.height);
			GUI.DrawTexture (drawingRect, bgTexture);
			if(canBeClosed == true)
			{
				// Width is the screen width divided by buttonScale, and the height keeps the
				// texture's aspect ratio: an 800-pixel screen, a scale of 4 and a 128x64 texture
				// give 200x100.
				Rect rect = new Rect(0,	offsetY,Screen.width / buttonScale,(Screen.width / buttonScale) * ButonClose.height / ButonClose.width );
				GUI.DrawTexture (rect , ButonClose);
				if(Input.GetButtonUp("Fire1")) {
					// Input.mousePosition counts y from the bottom while GUI rects count from the
					// top, so y is flipped before the hit test.
					if(rect.Contains(new Vector2(Input.mousePosition.x,Screen.height - Input.mousePosition.y)))
					{
						CloseFullScreenAds();
					}
				}
			}

			if(wifiActive == false)
			{
				Rect noIntenetRect = new Rect ( Screen.width/2 - 150 * scaleMultiplayer, Screen.height/2 - 125 * scaleMultiplayer, 300 * scaleMultiplayer, 250 * scaleMultiplayer);

				GUI.DrawTexture(noIntenetRect , NoInternetPicture);
			
				if(Input.touchCount > 0)
				{
					if(Input.GetTouch(0).phase == TouchPhase.Began)
					{
						if(noIntenetRect.Contains(Input.GetTouch(0).position))
						{
							Debug.Log ( "CLICK");
							Application.OpenURL(AdsSettings.OfflineLink);
						}
					}
				}

			}
			
			DrawProgress(new Vector2(Screen.width/2 - barWidth / 2f ,Screen.height - (20 + barHeight)),new Vector2(barWidth , barHeight),progress);
		}

		if (showGuiButtons) {
			if (GUI.Button (new Rect (0f, 100f, _buttonWidth, _buttonHeight), "Show Full Screen Add")) {
				ShowFullScreenAdd(AdsSettings.bannerPreloader,3f);
			}

			if (GUI.Button (new Rect (_buttonWidth, 100f, _buttonWidth, _buttonHeight), "Show Banner Ads")) {
				ShowBannerAdd (AdsSettings.bannerInterface , AdmobAd.BannerAdType.Universal_Banner_320x50 , AdmobAd.AdLayout.Top_Centered, 0, 10);
			}

			if (GUI.Button (new Rect (2f * _buttonWidth, 100f, _buttonWidth, _buttonHeight), "Close ads")) {
				CloseBannerAds();
			}

			if (GUI.Button (new Rect (0f, 200f, _buttonWidth, _buttonHeight), "Show Interstitial")) {
				ShowInterstitialAdd();
			}
		}
	}

	private void DrawProgress(Vector2 location,Vector2 size,float progress)
	{
		GUI.DrawTexture(new Rect(location.x, location.y, size.x,size.y), progressBackground);
		// Drawn over the background with its width scaled by progress, so 0 shows only the
		// background and 1 fills the bar.
		GUI.DrawTexture(new Rect(location.x, location.y,size.x* progress, size.y), progressForground);
	}
}
