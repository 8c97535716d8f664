// Stand-in for the ad service's wrapper: it shows no ads and only logs, with the time, what the game
// asks of it.
namespace reklam
{
    public static class admob
    {
        public static void HideBanner() => UnityEngine.Engine.Log("admob.HideBanner");
    }
}
