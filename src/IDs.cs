/*
 * Holds app, store, purchase, leaderboard and achievement identifiers as static strings, read
 * through the class name.
 */
using UnityEngine;

public class IDs : MonoBehaviour {
	public static string APP_NAME = "Bull Zig Zag Jump Run";
	public static string APPLE_ID = "YOUR_APPLE_APP_ID";
	public static string IAP = "no_ads_zigzag1";
	public static string LEADERBOARD_ID_ANDROID = "LEADERBOAD-ID";
	public static string LEADERBOARD_ID_IOS = "ZigzagLeaderboard04";

	public static string package_name = "com.nortavan.BullZigZagJumpRun";

	/// <summary>
	/// Static initializers run in textual order, so this copies the Android value declared above.
	/// Moving this line above that field would leave it null.
	/// </summary>
	public static string LEADERBOARD_ID = LEADERBOARD_ID_ANDROID;
	/// <summary>
	/// Built from package_name, which must stay declared above it. APP_URL below reuses this result
	/// in the same way.
	/// </summary>
	public static string RateURL = "https://play.google.com/store/apps/details?id="+package_name;
	public static string MoreGames = "https://play.google.com/store/apps/developer?id=Qualenex+Prilano+Studio";
	public static string APP_URL = RateURL;

	public static string AchievementsID_0 = "zigzagjumpAchievement0_4";
	public static string AchievementsID_1 = "zigzagjumpAchievement1_4";
	public static string AchievementsID_2 = "zigzagjumpAchievement2_4";
	public static string AchievementsID_3 = "zigzagjumpAchievement3_4";
	public static string AchievementsID_4 = "zigzagjumpAchievement4_4";
	public static string AchievementsID_5 = "zigzagjumpAchievement5_4";

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public static void ShowUpsight() {
	}
}
