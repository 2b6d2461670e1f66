/*
 * ShowInter only asks Appodeal to show an interstitial ad.
 */
using AppodealAds.Unity.Api;
using UnityEngine;

public class AdManager : MonoBehaviour
{
    public static void ShowInter()
    {
        Appodeal.show(Appodeal.INTERSTITIAL);
    }
}
