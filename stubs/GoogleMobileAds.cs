// Stand-in for the Google Mobile Ads Unity plug-in, an ad service: it reaches no network and keeps what it was asked.
namespace GoogleMobileAds.Api
{
    public enum AdSize { SmartBanner }
    public enum AdPosition { Top }

    public class AdRequest
    {
        public class Builder { public AdRequest Build() => new AdRequest(); }
    }

    public class BannerView
    {
        public static BannerView last;
        public string adUnitId;
        public AdSize size;
        public AdPosition position;
        public AdRequest request;
        public bool shown;

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            (this.adUnitId, this.size, this.position, last) = (adUnitId, size, position, this);
        }

        public void LoadAd(AdRequest request) => this.request = request;
        public void Show() => shown = true;
        public void Destroy() => shown = false;
    }
}
