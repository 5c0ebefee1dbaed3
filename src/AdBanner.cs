/*
 * Requests two native banners, Large2 then Large, on start.
 */
using UnityEngine;

public class AdBanner : MonoBehaviour {

	void Start () {
		ADManager.ShowNativeBanner_Large2 (300,280,9,"Large2");
		ADManager.ShowNativeBanner_Large (300,280,7, "Large");
	}

}
