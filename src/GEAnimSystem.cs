using UnityEngine;

public class GEAnimSystem : GUIAnimSystem {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Only coroutines stop here; LeanTween tweens on this object are not cancelled.
	/// </summary>
	void OnDisable() {
		StopAllCoroutines ();


	}
}
