using UnityEngine;

public class DoNotDestroy : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Keeps this object alive when scenes load.
		DontDestroyOnLoad (gameObject);
	}
}
