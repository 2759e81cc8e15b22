// Stand-in for Unity's frame loop, a host control: the example and the tests call Run to play
// frames as the engine would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class PlayerLoop {
		internal static readonly List<(MonoBehaviour, IEnumerator)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
		static readonly List<(float due, Object owner, Action act)> timers = new List<(float, Object, Action)>();

		internal static void After(float seconds, Object owner, Action act) { timers.Add((Time.time + seconds, owner, act)); }

		internal static List<MonoBehaviour> Behaviours() { return GameObject.roots.ToArray().SelectMany(r => r.Behaviours()).ToList(); }

		public static void Run(float seconds, float deltaTime = 1f / 60) {
			for (int frame = Math.Max(1, (int)Math.Round(seconds / deltaTime)); frame > 0; frame--) {
				Time.Advance(deltaTime);
				foreach (MonoBehaviour b in Behaviours()) {
					if (b.live && !b.started) {
						b.started = true;
						b.Send("Start");
					}
				}
				foreach (MonoBehaviour b in Behaviours()) {
					if (b.live && b.started) b.Send("Update");
				}
				foreach (var timer in timers.Where(t => t.due <= Time.time).ToList()) {
					timers.Remove(timer);
					if (timer.owner != null) timer.act();
				}
				foreach (var c in coroutines.ToList()) {
					if (!coroutines.Contains(c)) continue;
					// Whatever a coroutine yields waits just one frame here, so a WaitForSeconds
					// gives no delay; Unity honours such yield instructions.
					if (c.Item1 == null || !c.Item1.gameObject.activeInHierarchy || !c.Item2.MoveNext()) coroutines.Remove(c);
				}
			}
		}
	}

	public static class Time {
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float unscaledTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float timeScale { get; set; } = 1;

		internal static void Advance(float dt) {
			unscaledDeltaTime = dt;
			unscaledTime += dt;
			deltaTime = dt * timeScale;
			time += deltaTime;
		}
	}
}
