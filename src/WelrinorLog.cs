/*
 * Thin wrappers that pass messages on to Unity's Debug log and error log.
 */
using UnityEngine;

public class WelrinorLog {

	public static void Dbg(string message, Object context) {
		Debug.Log (message, context);
	}

	public static void Error(string message) {
		Debug.LogError (message);
	}
}
