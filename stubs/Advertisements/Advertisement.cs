// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service that is not rebuilt: it is
// supported, Initialize sets isInitialized, Show counts.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isSupported { get { return true; } }
		public static bool isInitialized { get; private set; }
		public static int initializeCalls, shown;

		public static void Initialize(string gameId, bool testMode) { initializeCalls++; isInitialized = true; }
		public static void Show() { shown++; }

		internal static void Clear() { isInitialized = false; initializeCalls = 0; shown = 0; }
	}
}
