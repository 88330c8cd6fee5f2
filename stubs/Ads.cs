// Stand-in of the Chartboost ads service (stubs/): shows nothing, only records the calls.
public static class Chartboost
{
    public static int interstitialRequests;
    private static bool mInitialized;

    public static bool isInitialized
    {
        get { return mInitialized; }
    }

    public static void init(string appId, string appSignature)
    {
        mInitialized = true;
    }

    public static void showInterstitial(string location)
    {
        interstitialRequests++;
    }

    public static void cacheInterstitial(string location)
    {
    }
}
