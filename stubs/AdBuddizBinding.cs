// Stand-in for AdBuddizBinding, the ad network's SDK: it shows no ad, it only counts the requests.
public static class AdBuddizBinding {
	public static int adsRequested;
	public static void ShowAd() => adsRequested++;
}
