/*
 * Holds, as static strings shared by the ad code, the ad unit IDs for each game screen and the
 * store link that is opened when the player is offline.
 */
using UnityEngine;

public class AdsSettings {

	public static string OfflineLink = "market://search?q=pub:Evtator+Garage";
	public static string bannerLoadingLevel = "ca-app-pub-0000000000000000/0000000001";
	public static string bannerPreloader = "ca-app-pub-0000000000000000/0000000002";
	public static string bannerEndLevel = "ca-app-pub-0000000000000000/0000000003";
	public static string bannerInterface = "ca-app-pub-0000000000000000/0000000004";
}
