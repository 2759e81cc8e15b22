/*
 * Extends GUIAnim by passing Anim_Awake and each move, rotate, scale, fade and idle-loop override
 * straight to the base class, so it behaves like GUIAnim except at start and on disable.
 */
using UnityEngine;

public class GEAnim : GUIAnim {

	public override void Anim_Awake() {
		base.Anim_Awake ();
	}

	/// <summary>
	/// This override is empty, so the base Anim_Start is never called for this component.
	/// </summary>
	public override void Anim_Start() {
	}

	void OnDisable() {
		// Ends this component's coroutines and every LeanTween tween on its gameObject when it is
		// disabled.
		StopAllCoroutines ();
		LeanTween.cancel (gameObject);
	}

	// Update is called once per frame
	void Update () {
	}

	//move
	public override void Anim_In_Move() {
		base.Anim_In_Move ();
	}

	//rotate
	public override void Anim_In_Rotate() {

		base.Anim_In_Rotate ();
	}

	public override void Anim_In_Scale() {
		base.Anim_In_Scale ();
	}

	public override void Anim_In_Fade() {
		base.Anim_In_Fade ();
	}

	public override void Anim_Out_Move() {
		base.Anim_Out_Move ();
	}

	public override void Anim_Out_Rotate() {
		base.Anim_Out_Rotate ();
	}

	//scale
	public override void Anim_Out_Scale() {
		base.Anim_Out_Scale ();
	}

	public override void Anim_Out_Fade() {
		base.Anim_Out_Fade ();
	}

	public override void Anim_Idle_ScaleLoop(float delay) {
		base.Anim_Idle_ScaleLoop (delay);
	}

	public override void Anim_Idle_StopScaleLoop() {
		base.Anim_Idle_StopScaleLoop ();
	}

	public override void Anim_Idle_FadeLoop(float delay) {
		base.Anim_Idle_FadeLoop (delay);
	}

	public override void Anim_Idle_StopFadeLoop() {
		base.Anim_Idle_StopFadeLoop ();
	}
}
