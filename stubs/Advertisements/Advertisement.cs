// Stand-in for Unity Ads: an ad service, plain; it writes what it was asked to the log.
namespace UnityEngine.Advertisements;

public static class Advertisement
{
    public static void Initialize(string gameId) => Debug.Log("UnityAds.Initialize " + gameId);

    public static void Show() => Debug.Log("UnityAds.Show");
}
