// Stand-in for the ad service (GoogleMobileAds.Api), used by Admo. No network: a requested ad is
// ready at once, showing it says so on the console and uses it up.
using System;

namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown
    }

    public enum AdPosition
    {
        Bottom
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public Builder SetGender(Gender gender)
            {
                return this;
            }

            public Builder SetBirthday(DateTime birthday)
            {
                return this;
            }

            public Builder TagForChildDirectedTreatment(bool tag)
            {
                return this;
            }

            public Builder AddExtra(string key, string value)
            {
                return this;
            }

            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class BannerView
    {
        readonly string unit;
        bool loaded;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            unit = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            // Loads at once with no network request, whereas the real SDK loads asynchronously.
            loaded = true;
            Console.WriteLine("Ad: banner requested (" + unit + ")");
        }

        public void Show()
        {
            Console.WriteLine(loaded ? "Ad: banner shown" : "Ad: banner not loaded");
        }

        public void Hide()
        {
            Console.WriteLine("Ad: banner hidden");
        }
    }

    public class InterstitialAd
    {
        readonly string unit;
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
            unit = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            // Ready at once, so IsLoaded is true right after LoadAd, unlike the real SDK, which
            // loads in the background.
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            if (loaded)
            {
                loaded = false;
                Console.WriteLine("Ad: interstitial shown (" + unit + ")");
            }
        }
    }
}
