/*
 * Keeps one host active: each enable hides all hosts, activates the one returned by
 * WelrinorRandom.pickRandom and, if positions are given, moves this object to one of them. With no
 * hosts assigned, the direct children become the hosts.
 */
using UnityEngine;
using System.Collections.Generic;
using Welrinor;

public class ShowRandomHost : MonoBehaviour {

	public List<GameObject> hosts = null;
	public Vector3[] randomPositions;

	void Awake() {
		if (hosts == null || hosts.Count == 0) {
			if (hosts == null) {
				hosts = new List<GameObject> ();
			}
			foreach (Transform child in transform) {
				hosts.Add (child.gameObject);
			}
		}
	}
	
	void OnEnable () {
		OnDisable ();
		WelrinorRandom.pickRandom (hosts).SetActive (true);
		if (randomPositions != null && randomPositions.Length > 0) {
			this.transform.localPosition = WelrinorRandom.pickRandom<Vector3> (randomPositions);
		}
	}

	void OnDisable() {
		if (this == null || hosts == null) {
			return;
		}
		foreach (GameObject host in hosts) {
			if (host != null) {
				host.SetActive (false);
			}
		}
	}
}
