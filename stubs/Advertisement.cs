// Stand-in for Unity's Advertisement, empty: the game only names its namespace, and the ads go
// through AdsManager.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
	}
}
