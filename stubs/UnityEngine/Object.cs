// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform): Unity is
// the host that loads these scripts and is not on this machine. It keeps a scene of root objects
// and sends the messages that Unity sends; the frame loop is in PlayerLoop.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name { get; set; }
		internal bool destroyed;

		static bool Alive(Object o) { return (object)o != null && !o.destroyed; }
		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b) { return Alive(a) ? (object)a == b : !Alive(b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static Object Instantiate(Object original) {
			// Only a GameObject can be copied here; Unity's Instantiate also copies a component
			// together with its object, or an asset.
			GameObject copy = ((GameObject)original).Clone(null);
			copy.Sync();
			return copy;
		}

		/// <summary>
		/// Destroys at once, with OnDisable and OnDestroy sent before it returns; Unity waits until
		/// the end of the current frame's update loop.
		/// </summary>
		public static void Destroy(Object obj) { obj.Kill(); }

		public static void Destroy(Object obj, float t) { PlayerLoop.After(t, obj, obj.Kill); }

		public static void DontDestroyOnLoad(Object target) {
			((target as Component)?.gameObject ?? (GameObject)target).kept = true;
		}

		internal virtual void Kill() { destroyed = true; }
	}

	public class GameObject : Object {
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal readonly List<GameObject> children = new List<GameObject>();
		internal GameObject parent;
		internal bool kept;

		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy { get { return activeSelf && (parent == null || parent.activeInHierarchy); } }

		public GameObject(string name) {
			this.name = name;
			components.Add(transform = new Transform { gameObject = this });
			roots.Add(this);
		}

		public void SetActive(bool value) {
			activeSelf = value;
			Sync();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		Component AddComponent(Type type) {
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true)) {
				if (GetComponent(required.type) == null) {
					AddComponent(required.type);
				}
			}
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			if (c is Transform t) {
				// A RectTransform takes the place of the plain Transform.
				t.localPosition = transform.localPosition;
				t.localScale = transform.localScale;
				components[0] = transform = t;
				return t;
			}
			components.Add(c);
			c.Sync();
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		internal Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

		internal void Attach(GameObject newParent) {
			(parent?.children ?? roots).Remove(this);
			parent = newParent;
			(parent?.children ?? roots).Add(this);
		}

		// Brings every component below this object in line with its active and enabled state.
		internal void Sync() {
			if (destroyed) return;
			foreach (Component c in components.ToArray()) c.Sync();
			foreach (GameObject child in children.ToArray()) child.Sync();
		}

		internal GameObject Clone(GameObject newParent) {
			GameObject copy = new GameObject(newParent == null ? name + "(Clone)" : name) { activeSelf = activeSelf };
			copy.components.Clear();
			copy.components.AddRange(components.Select(c => c.Copy(copy)));
			copy.transform = (Transform)copy.components[0];
			if (newParent != null) copy.Attach(newParent);
			foreach (GameObject child in children) child.Clone(copy);
			return copy;
		}

		internal override void Kill() {
			if (destroyed) return;
			foreach (Component c in components.ToArray()) c.Kill();
			foreach (GameObject child in children.ToArray()) child.Kill();
			(parent?.children ?? roots).Remove(this);
			destroyed = true;
		}

		internal IEnumerable<MonoBehaviour> Behaviours() {
			return components.OfType<MonoBehaviour>().Concat(children.SelectMany(c => c.Behaviours()));
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		internal virtual void Sync() { }

		// The field-by-field copy that Instantiate makes, with the engine's own state left behind.
		internal Component Copy(GameObject owner) {
			// A shallow copy: fields that point at objects inside the original still point there,
			// whereas Unity's Instantiate redirects such references to the matching parts of the
			// copy.
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			c.Forget();
			return c;
		}

		internal virtual void Forget() { }
	}

	public class Behaviour : Component {
		bool isEnabled = true;
		public bool enabled {
			get { return isEnabled; }
			set { isEnabled = value; Sync(); }
		}
		public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
	}

	public class Transform : Component, IEnumerable {
		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Transform parent { get { return gameObject.parent?.transform; } }

		public Vector3 position {
			// Only adds up the parents' local positions, without applying their rotation or scale
			// as Unity does.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public void SetParent(Transform newParent, bool worldPositionStays = true) {
			Vector3 world = position;
			gameObject.Attach(newParent?.gameObject);
			if (worldPositionStays) position = world;
			gameObject.Sync();
		}

		public IEnumerator GetEnumerator() {
			return gameObject.children.Select(c => c.transform).ToArray().GetEnumerator();
		}
	}

	public class RectTransform : Transform {
		public Vector2 offsetMin { get; set; }
		public Vector2 offsetMax { get; set; }
		public Vector2 anchoredPosition { get; set; }
	}
}
