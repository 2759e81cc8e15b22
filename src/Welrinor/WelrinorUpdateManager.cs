using UnityEngine;
using System.Collections.Generic;

namespace Welrinor {
	/// <summary>
	/// Calls each registered target every interval seconds, or once when it does not repeat.
	/// </summary>
	public class WelrinorUpdateManager : WelrinorSingletonSafe<WelrinorUpdateManager> {

		private class Entry {
			public IUpdate target;
			public float interval;
			public float next;
			public bool repeat;
		}

		private static int lastId = 0;
		private static Dictionary<int, Entry> entries = new Dictionary<int, Entry> ();

		public static int? Register(IUpdate target, float interval, bool repeat) {
			DontDestroyOnLoad (Instance.gameObject);
			entries [++lastId] = new Entry { target = target, interval = interval, next = Time.time + interval, repeat = repeat };
			return lastId;
		}

		public static int? DeRegister(int? id) {
			if (id.HasValue) {
				entries.Remove (id.Value);
			}
			return null;
		}

		void Update() {
			foreach (KeyValuePair<int, Entry> pair in new List<KeyValuePair<int, Entry>> (entries)) {
				// A target deregistered by an earlier call in this frame is skipped.
				if (!entries.ContainsKey (pair.Key) || Time.time < pair.Value.next) {
					continue;
				}
				if (pair.Value.repeat) {
					pair.Value.next += pair.Value.interval;
				} else {
					entries.Remove (pair.Key);
				}
				pair.Value.target.WelrinorUpdate ();
			}
		}
	}
}
