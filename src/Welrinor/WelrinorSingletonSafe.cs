using UnityEngine;

namespace Welrinor {
	/// <summary>
	/// A scene singleton: the instance is the one that woke, or one made on first use.
	/// </summary>
	public class WelrinorSingletonSafe<T> : MonoBehaviour where T : WelrinorSingletonSafe<T> {
		private static T instance;

		public static bool HasInstance {
			get { return instance != null; }
		}

		public static T Instance {
			get {
				if (instance == null) {
					new GameObject (typeof(T).Name).AddComponent<T> ();
				}
				return instance;
			}
		}

		protected void Awake() {
			instance = (T)this;
		}
	}
}
