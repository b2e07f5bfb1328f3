// Stand-in for the ad plugin: no ad service is reached; it only says what banner it was asked for.
public static class AdBannerObserver {
	public static void Initialize(string publisherId, string testDevice, float refreshRate) {
		System.Console.WriteLine("ad banner " + publisherId + " test device " + testDevice + " every " + refreshRate + " s");
	}
}
