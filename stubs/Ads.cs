// Stand-in of the Chartboost ads service (stubs/): shows nothing; init only marks it initialised.
public static class Chartboost
{
    private static bool mInitialized;

    public static bool isInitialized
    {
        get { return mInitialized; }
    }

    public static void init(string appId, string appSignature)
    {
        mInitialized = true;
    }
}
