using UnityEngine;
using GoogleMobileAds.Api;
using System;


public class Admo : MyClass {
    private BannerView bannerView;
    private AdRequest request;
    InterstitialAd interstitial;
    private AdRequest wrequest;
    bool kai = false;


    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

    }
    /// <summary>
    /// 初始化banner
    /// </summary>
    public void RequestBanner()
    {
        string AdUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_AD_UNIT_ID";

        bannerView = new BannerView(AdUnitId, AdSize.Banner, AdPosition.Bottom);

        // The request is tagged as child-directed and excludes the listed categories.
        request = new AdRequest.Builder()
            .SetGender(Gender.Unknown)
            .SetBirthday(new DateTime(1985, 1, 1))
            .TagForChildDirectedTreatment(true)
            .AddExtra("excl_cat", "cars,sports")
            .Build();

        bannerView.LoadAd(request);

    }
    /// <summary>
    /// 隐藏banner
    /// </summary>
    public void hideBanner()
    {

        // RequestBanner must have run first, since bannerView is only set there.
        bannerView.Hide();

    }

    /// <summary>
    /// 展示banner
    /// </summary>
    public void showBanner()
    {

        bannerView.Show();

    }

    /// <summary>
    /// 初始化插页广告
    /// </summary>
    public void RequestInterstitial()
    {


        string ids = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_AD_UNIT_ID";

        // RequestInterstitial must run before showInter, xianshicha or tuichu, because they all
        // read interstitial.
        interstitial = new InterstitialAd(ids);

        wrequest = new AdRequest.Builder().Build();

        interstitial.LoadAd(wrequest);

    }

    /// <summary>
    /// 便于菜单游戏开局
    /// </summary>
    public void showInter()
    {
        // Shows the interstitial if it is loaded. One still loading is not waited for, since it
        // cannot finish loading while this frame waits.
        if (interstitial.IsLoaded())
        {

            interstitial.Show();

            // A shown interstitial is not shown again, so the next one is loaded for a later
            // call.
            RequestInterstitial();
            return;


        }
    }

    /// <summary>
    /// 显示插页
    /// </summary>
    public void xianshicha()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();


            RequestInterstitial();
            return;
        }
    }

    /// <summary>
    /// 游戏退出
    /// </summary>
    public void tuichu()
    {
        // kai is set once the exit ad has been shown, so the next call quits at once.
        if(kai)
        {
            Application.Quit();
            return;
        }

        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            // No new ad is loaded here, since the next call quits.
            kai = true;
            return;
        }

        // With no ad ready, the game quits directly.
        Application.Quit();
    }

}
