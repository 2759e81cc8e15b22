/*
 * Turns an int into display text, such as 3 into "Level 3" or "3 Balls".
 */
namespace Welrinor {
	public static class WelrinorExtensions {
		public static string ToLevelString(this int level) {
			return "Level " + level;
		}

		public static string ToBallsString(this int balls) {
			return balls + " Balls";
		}
	}
}
