/*
 * Cycles the image through the images sprites on a timer: enabling registers with
 * WelrinorUpdateManager at blinkTime intervals, disabling deregisters, and each callback passes
 * the next sprite to Set.
 */
using UnityEngine;
using UnityEngine.UI;

/**
 * UGui image blinker
 **/
public class ImageBlinker : WelrinorImage, Welrinor.IUpdate {
	
	public float blinkTime = BLINK_TIME;
	public Sprite[] images;

	private const float BLINK_TIME = 0.5f;

	private int count = 0;
	private int? updateId = null;

	protected void OnEnable() {
		count = 0;
		UpdateBlinkTime (blinkTime);
	}

	public void UpdateBlinkTime(float time) {
		blinkTime = time;
		updateId = Welrinor.WelrinorUpdateManager.DeRegister (updateId);
		updateId = Welrinor.WelrinorUpdateManager.Register (this, blinkTime, true);
	}

	protected void OnDisable() {
		updateId = Welrinor.WelrinorUpdateManager.DeRegister (updateId);
	}

	private int IncrementCount() {
		// With three sprites, the shown indices after enable run 1, 2, 0, 1, because the index
		// advances before it is used.
		count = (count + 1) % images.Length;
		return count;
	}

	void Welrinor.IUpdate.WelrinorUpdate() {
		if (images != null && images.Length > 0) {
			Set (images [IncrementCount ()]);
		}
	}

	public void CopyFrom(ImageBlinker blinker) {
		this.images = blinker.images;
		UpdateBlinkTime (blinker.blinkTime);
	}

}
