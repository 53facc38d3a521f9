// Stand-in for the AppAdvisory ads plug-in, which can't be had here: no banner is shown, so hiding it only logs.
namespace AppAdvisory.Ads
{
	public static class Singleton<T> where T : new()
	{
		public static readonly T instance = new T();
	}

	public class AdsManager
	{
		public void HideBanner() => UnityEngine.Debug.Log("Banner hidden");
	}
}
