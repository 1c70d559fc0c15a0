// Stand-in for Prime31's AdMob plug-in: an ad service, plain; it writes what it was asked to the log.
using UnityEngine;

namespace Prime31;

public static class AdMobAndroid
{
    public static void requestInterstital(string adUnitId) => Debug.Log("AdMob.requestInterstital " + adUnitId);

    public static void displayInterstital() => Debug.Log("AdMob.displayInterstital");
}
