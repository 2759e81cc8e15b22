/*
 * Static senders that turn game events into Firebase Analytics events and user properties. Every
 * event goes through one of the two Log overloads, which call SetLevelScreen first, so each event
 * follows a screen update naming the current level and active scene. Several senders pack a
 * category, an id and a number into the standard select-content event through SendContentSelected.
 */
using UnityEngine;
using Firebase.Analytics;
using Welrinor;
using Firebase;
using UnityEngine.SceneManagement;
using Welrinor.OAuth;

namespace ValbeNex
{
	/// <summary>
	/// Has only static members; the empty public constructor holds no state.
	/// </summary>
	public class ValbeNexbaseAnalytics
	{

		public ValbeNexbaseAnalytics ()
		{
		}

		/// <summary>
		/// Logs nothing unless ValbeNex.IsEnabled() is true, like every sender here. The level is
		/// sent as its string form.
		/// </summary>
		public static void SendLevelStartHit(int levelNum) {
			if (ValbeNex.IsEnabled ()) {
				Log(FirebaseAnalytics.EventLevelStart,
					new Parameter(FirebaseAnalytics.ParameterLevelName, levelNum.ToLevelString()));
			}
		}

		/// <summary>
		/// One call logs four events: level_monitor with the raw numbers, level end with
		/// resultValue as success, level up with stars as value, and post score with balls as both
		/// score and value; score reaches only level_monitor.
		/// </summary>
		public static void SendLevelMonitorHit(int levelNum, int balls, int score, string resultValue, int stars = 0) {
			if (ValbeNex.IsEnabled ()) {
				Log("level_monitor",
					new Parameter("level", levelNum),
					new Parameter("balls", balls),
					new Parameter("score", score),
					new Parameter("result", resultValue));
				
				Log(FirebaseAnalytics.EventLevelEnd,
					new Parameter(FirebaseAnalytics.ParameterLevelName, levelNum.ToLevelString()),
					new Parameter(FirebaseAnalytics.ParameterSuccess, resultValue));

				Log(FirebaseAnalytics.EventLevelUp,
					new Parameter(FirebaseAnalytics.ParameterLevel, levelNum),
					new Parameter(FirebaseAnalytics.ParameterValue, stars));

				Log(FirebaseAnalytics.EventPostScore,
					new Parameter(FirebaseAnalytics.ParameterLevel, levelNum),
					new Parameter(FirebaseAnalytics.ParameterScore, balls),
					new Parameter(FirebaseAnalytics.ParameterValue, balls));
			}
		}

		/// <summary>
		/// Currency name is "Boost_" plus the enum member's name, the value is always 1, and the
		/// level is the item name in its level-string form.
		/// </summary>
		public static void SendBoostSpendHit(BoostType boost, int level) {
			if (ValbeNex.IsEnabled ()) {
				Log (FirebaseAnalytics.EventSpendVirtualCurrency,
					new Parameter (FirebaseAnalytics.ParameterVirtualCurrencyName, "Boost_" + boost.ToString ()),
					new Parameter (FirebaseAnalytics.ParameterValue, 1),
						new Parameter (FirebaseAnalytics.ParameterItemName, level.ToLevelString ()));
			}
		}

		public static void SendCurrencySpendHit(int num, string source) {
			if (ValbeNex.IsEnabled ()) {
				Log (FirebaseAnalytics.EventSpendVirtualCurrency,
					new Parameter (FirebaseAnalytics.ParameterVirtualCurrencyName, "Gems"),
					new Parameter (FirebaseAnalytics.ParameterValue, num),
					new Parameter (FirebaseAnalytics.ParameterItemName, source));
			}
		}

		/// <summary>
		/// The earn event carries only the boost name and count; source reaches analytics only as
		/// the id of the BoostAdded select-content event.
		/// </summary>
		public static void SendBoostAddedHit(BoostType boost, string source, int num) {
			if (ValbeNex.IsEnabled ()) {
				Log (FirebaseAnalytics.EventEarnVirtualCurrency,
					new Parameter (FirebaseAnalytics.ParameterVirtualCurrencyName, "Boost_" + boost.ToString ()),
					new Parameter (FirebaseAnalytics.ParameterValue, num));
				
				SendContentSelected ("BoostAdded", source, num);
			}


		}

		/// <summary>
		/// Unlike the boost case, source is sent twice: as the item name here and as the GemsAdded
		/// select-content id.
		/// </summary>
		public static void SendCurrencyAddedHit(int num, string source) {
			if (ValbeNex.IsEnabled ()) {
				Log (FirebaseAnalytics.EventEarnVirtualCurrency,
					new Parameter (FirebaseAnalytics.ParameterVirtualCurrencyName, "Gems"),
					new Parameter (FirebaseAnalytics.ParameterValue, num),
					new Parameter (FirebaseAnalytics.ParameterItemName, source));

				SendContentSelected ("GemsAdded", source, num);
			}
		}

		/// <summary>
		/// The user property is set before the sign-up event is logged.
		/// </summary>
		public static void SendLoginHit(string platform) {
			if (ValbeNex.IsEnabled ()) {
				SetUserProperty (FirebaseAnalytics.UserPropertySignUpMethod, platform);
				Log (FirebaseAnalytics.EventSignUp,
					new Parameter (FirebaseAnalytics.ParameterSignUpMethod, platform));
			}
		}

		/**
		 * Ex . Click Rate button
		 * Clicked No thanks to rate
		 * Clicked Rate button
		 **/
		public static void SendGoalHit(string goal) {
			// A null goal throws a NullReferenceException here when logging is enabled.
			if (ValbeNex.IsEnabled ()) {
				Log ("GOAL_" + goal.ToString ());
			}
		}

		public static void SendRateHit() {
			if (ValbeNex.IsEnabled ()) {
				Log ("rate_clicked");
			}
		}

		public static void SendBoostPackPurchased(int packCount) {
			// Gating happens inside SendContentSelected; the value is always 0.
			SendContentSelected ("BoostPackSize", packCount.ToBallsString (), 0);
		}

		public static void SendButtonHit(string buttonName, string buttonCategory) {
			SendContentSelected (buttonCategory, buttonName, 0);
		}

		public static void SendAdminGiftHit(AdminGift gift) {
			SendContentSelected ("AdminGift", gift.Id, gift.AwardCoins);
		}

		public static void SendAdminChurnGiftHit(AdminGift gift) {
			SendContentSelected ("AdminChurnGift", gift.Id, gift.AwardCoins);
		}

		/// <summary>
		/// Only description is sent, as the item id; title is not.
		/// </summary>
		public static void SendNotificationHit(string title, string description) {
			SendContentSelected ("Notification", description, 0);
		}

		/// <summary>
		/// The API path becomes part of the category, the error text is the id, and requestJson is
		/// not sent.
		/// </summary>
		public static void SendCloudAPIError(string apiPath, string requestJson, string error) {
			SendContentSelected ("CloudError_" + apiPath, error, 0);
		}

		/// <summary>
		/// Same shape as SendCloudAPIError; request is not sent.
		/// </summary>
		public static void SendLambdaError(string functionName, string request, string error) {
			SendContentSelected ("LambdaError_" + functionName, error, 0);
		}

		/// <summary>
		/// A LogType.Exception with message m and stack s becomes category "Unity_Exception" and id
		/// "m::s".
		/// </summary>
		public static void SendErrorHit(string logString, string stackTrace, LogType type) {
			SendContentSelected ("Unity_" + type.ToString (), logString + "::" + stackTrace, 0);
		}

		public static void SendShareHit(string category, string itemId) {
			if (ValbeNex.IsEnabled ()) {
				Log (FirebaseAnalytics.EventShare,
					new Parameter (FirebaseAnalytics.ParameterContentType, category),
					new Parameter (FirebaseAnalytics.ParameterItemId, itemId));
			}
		}

		/// <summary>
		/// aspect_ratio is height over width, so 1080 by 1920 sends about 1.78, the inverse of the
		/// ratio ResolutionItem compares.
		/// </summary>
		public static void SendSystemInfo() {
			if (ValbeNex.IsEnabled ()) {
				Log ("system_info",
					new Parameter ("width", Screen.width),
					new Parameter ("height", Screen.height),
					new Parameter ("aspect_ratio", (double)Screen.height / Screen.width),
					new Parameter ("system_language", Application.systemLanguage.ToString ()),
					new Parameter ("operating_system", SystemInfo.operatingSystem),
					new Parameter ("device_model", SystemInfo.deviceModel),
					new Parameter ("device_name", SystemInfo.deviceName),
					new Parameter ("device_type", SystemInfo.deviceType.ToString ()));
			}
		}

		/// <summary>
		/// Shared sink for the content senders: category as content type, id as item id, val as the
		/// long value.
		/// </summary>
		public static void SendContentSelected(string contentCategory, string contentId, long val = 0) {
			if (ValbeNex.IsEnabled ()) {
				Log (FirebaseAnalytics.EventSelectContent,
					new Parameter (FirebaseAnalytics.ParameterContentType, contentCategory),
					new Parameter (FirebaseAnalytics.ParameterItemId, contentId),
					new Parameter (FirebaseAnalytics.ParameterValue, val));
			}
		}

		public static void SetUserProperty(string name, string value) {
			if (ValbeNex.IsEnabled ()) {
				FirebaseAnalytics.SetUserProperty (name, value);
			}
		}

		public static void Log(string name) {
			if (ValbeNex.IsEnabled ()) {
				SetLevelScreen ();
				FirebaseAnalytics.LogEvent (name);
			}
		}

		public static void Log(string name, params Parameter[] param) {
			if (ValbeNex.IsEnabled ()) {
				SetLevelScreen ();
				FirebaseAnalytics.LogEvent (name, param);
			}
		}

		/// <summary>
		/// Screen name is the current level from GlobalData in level-string form, and screen class
		/// is "Unity-" plus the active scene name, such as "Unity-Main" for a scene named Main.
		/// </summary>
		private static void SetLevelScreen() {
			if (ValbeNex.IsEnabled ()) {
				FirebaseAnalytics.SetCurrentScreen (GlobalData.GetCurrentLevel ().ToLevelString (),
					"Unity-" + SceneManager.GetActiveScene ().name);
			}
		}


	}
}
