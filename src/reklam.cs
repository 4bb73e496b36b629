using UnityEngine;
using GoogleMobileAds.Api;

public class reklam : MonoBehaviour {

    private BannerView banner;
    // Use this for initialization

    void Start () {
        // RequestBanner creates the banner, so it must run before Show; until then banner is null.
        RequestBanner();
        banner.Show();
    }

    // Update is called once per frame
    void Update () {

    }

    void OnDestroy () {
        banner.Destroy();
    }

    private void RequestBanner()
    {
        string adUnitId = "YOUR_AD_UNIT_ID";
        // Create a smart banner at the top of the screen.
        banner = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);

        // Load a banner ad.
        AdRequest request = new AdRequest.Builder().Build();
        banner.LoadAd(request);
    }

    /// <summary>
    /// A call before Start finds banner null.
    /// </summary>
    public void ShowBanner()
    {
        banner.Show();
    }

}
