// Stand-in for the ad service: shows nothing, counts the ads asked for.
public static class AdsControl
{
	public static int shown;

	public static void ShowAds()
	{
		shown++;
	}
}
