// Stand-in for the game's ad manager (banner, interstitial and native ads from the ad networks):
// no ad is shown; each request logs one line naming it.
using System.Runtime.CompilerServices;
using UnityEngine;

public class AdsManager
{
    public static AdsManager Instance { get; } = new AdsManager();

    static void Request([CallerMemberName] string request = null) => Debug.Log("AdsManager: " + request);

    public void ShowInterstitial() => Request();
    public void ShowBannerAtTop() => Request();
    public void ShowUnityAdd() => Request();
    public void ShowUnityAddAndAdmob() => Request();
    public void ShowHeyzappUnityAndAdmob() => Request();
    public void ShownativeaddLargeTopLeft() => Request();
    public void ShownativeaddsmallTopCentre() => Request();
    public void DestroyNativeLargeTopLeft() => Request();
    public void DestroyNativeLargeTopRight() => Request();
    public void DestroyNativeLargeBottomLeft() => Request();
    public void DestroyNativeLargeBottomRight() => Request();
    public void DestroyNativeSmallTopCentre() => Request();
}
