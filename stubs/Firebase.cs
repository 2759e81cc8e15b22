// Stand-in for the Firebase analytics service: it sends nothing and prints each call on one line,
// with each parameter as name=value. The names are the service's own event and parameter names.
using System;
using System.Linq;

namespace Firebase.Analytics {
	public class Parameter {
		readonly string text;
		public Parameter(string name, string value) { text = name + "=" + value; }
		public Parameter(string name, long value) { text = name + "=" + value; }
		public Parameter(string name, double value) { text = name + "=" + value.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public override string ToString() { return text; }
	}

	public static class FirebaseAnalytics {
		public const string EventEarnVirtualCurrency = "earn_virtual_currency";
		public const string EventLevelEnd = "level_end";
		public const string EventLevelStart = "level_start";
		public const string EventLevelUp = "level_up";
		public const string EventPostScore = "post_score";
		public const string EventSelectContent = "select_content";
		public const string EventShare = "share";
		public const string EventSignUp = "sign_up";
		public const string EventSpendVirtualCurrency = "spend_virtual_currency";
		public const string ParameterContentType = "content_type";
		public const string ParameterItemId = "item_id";
		public const string ParameterItemName = "item_name";
		public const string ParameterLevel = "level";
		public const string ParameterLevelName = "level_name";
		public const string ParameterScore = "score";
		public const string ParameterSignUpMethod = "method";
		public const string ParameterSuccess = "success";
		public const string ParameterValue = "value";
		public const string ParameterVirtualCurrencyName = "virtual_currency_name";
		public const string UserPropertySignUpMethod = "sign_up_method";

		static void Print(string call, string name, params object[] values) {
			Console.WriteLine(string.Join(" ", new object[] { call, name }.Concat(values)));
		}

		public static void LogEvent(string name) { Print("LogEvent", name); }
		public static void LogEvent(string name, params Parameter[] parameters) { Print("LogEvent", name, parameters); }
		/// <summary>
		/// The real call stores a user property that later events carry; this stub only prints the
		/// value, as a parameter named value.
		/// </summary>
		public static void SetUserProperty(string name, string property) { Print("SetUserProperty", name, new Parameter("value", property)); }
		public static void SetCurrentScreen(string screenName, string screenClass) { Print("SetCurrentScreen", screenName, new Parameter("screen_class", screenClass)); }
	}
}
