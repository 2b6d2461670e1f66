// Stand-in for Appodeal's ad SDK: it reaches no ad network and only counts the ads asked for.
namespace AppodealAds.Unity.Api
{
    public static class Appodeal
    {
        public const int INTERSTITIAL = 3;

        public static int shows { get; private set; }

        public static void show(int adTypes)
        {
            shows++;
        }
    }
}
