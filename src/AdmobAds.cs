/*
 * A single AdMob controller that survives scene loads, wrapping a top banner, an interstitial and
 * a rewarded video. ilkgiris must run first: it applies the stored remove-ads flag, initializes
 * the SDK, creates the banner, builds the shared request, starts the interstitial and rewarded
 * loads and subscribes the handlers, and later calls dereference what it creates. The remove-ads
 * flag blocks banner loading and interstitial showing but not rewarded video. After a reward,
 * kacincibolum, set through bolumayarla, picks whether UIManagerMenu or velocitytest is notified.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System;

public class AdmobAds : MonoBehaviour
{

    #region ADIDS

    // Change below appId with your own AdMob appId
    private string appId = "YOUR_ADMOB_APP_ID";

    private int reklamsirasi;

    /// <summary>
    /// Set only by the rewarded loaded handler and cleared after a reward or close; rewardedhazirmi
    /// and ShowRewardedAd both read it.
    /// </summary>
    public bool videohazirmi;

    // Change below interstitialId with your Interstitial AdUnitId
    private string interstitialId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

    // Change below rewardedId with your Rewarded video AdUnitId
    private string rewardedId = "YOUR_REWARDED_AD_UNIT_ID";

    // Change below bannerId with your Banner AdUnitId
    private string bannerId = "YOUR_BANNER_AD_UNIT_ID";
    private string bannerIdalt = "YOUR_BOTTOM_BANNER_AD_UNIT_ID";

    public AdRequest requestRewarded;

    private RewardBasedVideoAd rewardBasedVideo;

    public BannerView bannerView;

    public InterstitialAd interstitial;

    public AdRequest requestInterstitial;

    public AdRequest request;

    private bool googleplaybaglandimi;

    public static AdmobAds Instance;

    #endregion


    #region Rewarded Video

    /// <summary>
    /// Per-level values, read through bolumkmal with 1-based level numbers.
    /// </summary>
    public int[] bolumkackm;

    /// <summary>
    /// Per-level values, read through bolumsureal with 1-based level numbers.
    /// </summary>
    public int[] bolumsure;

    /// <summary>
    /// Selects the reward receiver: 2 notifies UIManagerMenu, 0 notifies velocitytest, and any
    /// other value notifies no one.
    /// </summary>
    private int kacincibolum = 2;

    #endregion

    #region Banner View

    // You can get callbacks when a Banner ad is loaded or fails to load.
    private bool banneryuklumu;
    /// <summary>
    /// Once set, by the PlayerPrefs key or by reklamsatinalindiyap, nothing in this class clears it
    /// again.
    /// </summary>
    private bool reklamsatinalindimi;
    private int kacincibanner;
    #endregion

    /// <summary>
    /// The first instance becomes Instance and persists across scene loads; any later copy destroys
    /// its own GameObject.
    /// </summary>
    void Awake()
    {
        //eğer instance null yani ilk sahed ilk oluyorsak eğer.
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (Instance != this) Destroy(gameObject);

        DontDestroyOnLoad(gameObject);
    }

    public int bolumsureal(int kacincilevel)
    {
        // Levels start at 1, so level 1 reads index 0; level 0 or a level past the array length
        // throws IndexOutOfRangeException.
        return bolumsure[kacincilevel-1];
    }

    public int bolumkmal(int kacincilevel)
    {
        return bolumkackm[kacincilevel-1];
    }

    public void banneryukle()
    {
        if (!reklamsatinalindimi)
        {
            // The old banner is destroyed before it is replaced, so only one banner view exists at
            // a time.
            if (bannerView != null) bannerView.Destroy();
            bannerView = new BannerView(bannerId, AdSize.Banner, AdPosition.Top);
            bannerView.OnAdLoaded += this.HandleOnAdLoaded;
            // Uses the request built in ilkgiris, so ilkgiris has to run before this.
            bannerView.LoadAd(request);
        }
    }

    public void bannersil()
    {
        if (!reklamsatinalindimi)
        {
            // banneryuklumu is true only after OnAdLoaded fires, so only a banner that has loaded
            // gets destroyed here.
            if (banneryuklumu)
            {
                banneryuklumu = false;
                bannerView.Destroy();
            }
        }
    }

    public void bannerac()
    {
        
    }


    public void bannerkapat()
    {

    }

    void Start()
    {

    }

    public void reklamsatinalindiyap()
    {
        reklamsatinalindimi = true;
    }

    public void GooglePlayBaglan()
    {
       
    }

    public void ilkgiris()
    {
        // Only the key's presence is checked; its stored value is never read.
        if (PlayerPrefs.HasKey("removeadsmi"))
        {
            reklamsatinalindiyap();
        }

        // Initialize the Google Mobile Ads SDK.
        MobileAds.Initialize(appId);

        // Create a 320x50 banner at the top of the screen.
        // Register for ad events.
        bannerView = new BannerView(bannerId, AdSize.Banner, AdPosition.Top);
        bannerView.OnAdLoaded += this.HandleOnAdLoaded;
        bannerView.OnAdFailedToLoad += this.HandleOnAdFailedToLoad;

        request = new AdRequest.Builder().Build();
        


        interstitial = new InterstitialAd(interstitialId);
        requestInterstitial = new AdRequest.Builder().Build();
        interstitial.LoadAd(requestInterstitial);


        // Handlers are added with +=, so each call to ilkgiris adds another subscription on this
        // shared rewarded object.
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
		rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        requestRewarded = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(requestRewarded, rewardedId);
    }


    public void reklamisagasagiayarla()
    {
       
    }

    public void reklamiortayaasagiayarla()
    {
       
    }



    public void reklamiyukariayarla()
    {
       
    }

    public void interstialyukle()
    {
        // A ready interstitial is kept; only an unloaded one is replaced with a fresh object and
        // request.
        if (!interstitial.IsLoaded())
        {
            interstitial.Destroy();
            interstitial = new InterstitialAd(interstitialId);
            requestInterstitial = new AdRequest.Builder().Build();
            interstitial.LoadAd(requestInterstitial);
        }

    }

    public void interstialgoster()
    {
        if(!reklamsatinalindimi)
        {
            // When no ad is loaded, nothing is shown and no new load is started.
            if (interstitial.IsLoaded())
            {
                interstitial.Show();
            }
        }
    }

    private void OnInterstisialsClosed()
    {
       
    }

    public bool interstialhazirmi()
    {
        if (interstitial.IsLoaded())
        {
            return true;
        }

        return false;
    }

    public void rewardedgoster()
    {
		ShowRewardedAd();
    }

    public void rewardedyukle()
    {
        
    }

    private void OnRewardedVideoLoaded()
    {
        
    }

    public bool rewardedhazirmi()
    {
		if (videohazirmi)
        {
            return true;
        }

        return false;
    }

    public void ShowRewardedAd()
    {
		if (videohazirmi)
        {
            rewardBasedVideo.Show();
        }
    }

    private void OnRewardedmethod(string bunestring, int buneint)
    {
        if (kacincibolum == 2)
        {
            UIManagerMenu.Instance.videoizlendiadmobad();
        }

        else if (kacincibolum == 0)
        {
            velocitytest.Instance.videoizlendiadmobad();
        }
    }

    public void bolumayarla(int sayi)
    {
        kacincibolum = sayi;
    }

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        videohazirmi = true;
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {

        if (kacincibolum == 2)
        {
            UIManagerMenu.Instance.videoizlendiadmobad();
        }

        else if (kacincibolum == 0)
        {
            velocitytest.Instance.videoizlendiadmobad();
        }

        // Cleared so a second show is blocked until the next load completes.
        videohazirmi = false;

    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
		// Reloads after every close; videohazirmi becomes true again only when
		// HandleRewardBasedVideoLoaded fires.
		requestRewarded = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(requestRewarded, rewardedId);

        videohazirmi = false;


    }

    public void HandleOnAdLoaded(object sender, EventArgs args)
    {
        banneryuklumu = true;
    }

    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        // After a failed load, banneryuklumu stays false, so bannersil skips this view.
        bannerView.Destroy();
    }


}
