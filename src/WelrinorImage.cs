using UnityEngine;
using UnityEngine.UI;

/**
 * Puts sprites on the object's UGui image
 **/
[RequireComponent(typeof(Image))]
public class WelrinorImage : MonoBehaviour {

	public void Set(Sprite sprite) {
		GetComponent<Image> ().sprite = sprite;
	}
}
