// Stand-in for Unity's MonoBehaviour: messages (Awake, OnEnable, Start, Update, OnDisable,
// OnDestroy, ...) are found by name on the most derived class that declares them and sent as the
// engine would; coroutines and Invoke run in the frame loop of PlayerLoop.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class MonoBehaviour : Behaviour {
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		internal bool awoken, live, started;

		internal void Send(string message) {
			if (!messages.TryGetValue((GetType(), message), out MethodInfo method)) {
				for (Type t = GetType(); method == null && t != null; t = t.BaseType) {
					method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				messages[(GetType(), message)] = method;
			}
			method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		internal override void Sync() {
			if (destroyed) return;
			if (!awoken && gameObject.activeInHierarchy) {
				awoken = true;
				Send("Awake");
			}
			bool on = awoken && !destroyed && isActiveAndEnabled;
			if (on != live) {
				live = on;
				Send(on ? "OnEnable" : "OnDisable");
			}
		}

		internal override void Kill() {
			if (destroyed) return;
			if (live) {
				live = false;
				Send("OnDisable");
			}
			if (awoken) Send("OnDestroy");
			destroyed = true;
		}

		internal override void Forget() { awoken = live = started = false; }

		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) PlayerLoop.coroutines.Add((this, routine));
		}

		public void StopAllCoroutines() { PlayerLoop.coroutines.RemoveAll(c => c.Item1 == this); }

		public void Invoke(string methodName, float time) { PlayerLoop.After(time, this, () => Send(methodName)); }
	}
}
