/*
 * Picks one element at random from a list with one shared generator; an empty list throws.
 */
using System.Collections.Generic;

namespace Welrinor {
	public static class WelrinorRandom {
		private static System.Random random = new System.Random ();

		public static T pickRandom<T>(IList<T> list) {
			return list [random.Next (list.Count)];
		}
	}
}
