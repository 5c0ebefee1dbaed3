// Stand-in for the ad service, which is not rebuilt: no ad is shown; each call writes one line naming
// the call and its arguments, so that a run shows which banner is shown or hidden.
using System;

public static class ADManager {

	public static void ShowNativeBanner_Large2 (int width, int height, int position, string id) {
		Console.WriteLine ($"ADManager.ShowNativeBanner_Large2 ({width}, {height}, {position}, {id})");
	}

	public static void ShowNativeBanner_Large (int width, int height, int position, string id) {
		Console.WriteLine ($"ADManager.ShowNativeBanner_Large ({width}, {height}, {position}, {id})");
	}

	public static void HideNativeBanner (string id) {
		Console.WriteLine ($"ADManager.HideNativeBanner ({id})");
	}

	public static void ShowBanner (int position) {
		Console.WriteLine ($"ADManager.ShowBanner ({position})");
	}

	public static void Paused () {
		Console.WriteLine ("ADManager.Paused ()");
	}

	public static void BackPress () {
		Console.WriteLine ("ADManager.BackPress ()");
	}
}
