// Stand-in for the Google Mobile Ads plug-in (not the plug-in): no ad service is reached and no ad
// is ever shown; LoadAd prints which banner was asked for and where, Destroy that it went.
using System;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);

        readonly int width, height;

        public AdSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public override string ToString() => width + "x" + height;
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdSize adSize;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.adSize = adSize;
            this.position = position;
        }

        public void LoadAd(AdRequest request) =>
            Console.WriteLine("ad: banner " + adSize + " requested at " + position + " for " + adUnitId + " (stand-in: no ad is shown)");

        public void Destroy() => Console.WriteLine("ad: banner " + adUnitId + " destroyed");
    }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }
}
