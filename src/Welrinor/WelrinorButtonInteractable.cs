/*
 * Hooks the required Button's click to OnClick at wake; subclasses override OnClick, which does
 * nothing here.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Welrinor {
	[RequireComponent(typeof(Button))]
	public class WelrinorButtonInteractable : MonoBehaviour {
		private void Awake() {
			GetComponent<Button> ().onClick.AddListener (OnClick);
		}

		protected virtual void OnClick() {
		}
	}
}
