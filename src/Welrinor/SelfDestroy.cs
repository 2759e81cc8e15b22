/*
 * Removes its GameObject life seconds after Start, by destroying it or, under DEACTIVATE,
 * deactivating it via Invoke; each later enable schedules the removal again.
 */
using UnityEngine;

namespace Welrinor {
	public class SelfDestroy : MonoBehaviour {

		public enum KillType {
			DESTROY,
			DEACTIVATE
		}

		public float life;
		public KillType killType = KillType.DESTROY;

		private bool isStarted = false;

		/// <summary>
		/// Takes effect only if called before Start or before the next enable, because Kickoff
		/// reads these fields then.
		/// </summary>
		public void Initialize(float life, KillType killType = KillType.DESTROY) {
			this.life = life;
			this.killType = killType;
		}

		void Start () {
			isStarted = true;
			Kickoff ();
		}

		void OnEnable() {
			if (isStarted) {
				Kickoff ();
			}
		}

		private void Kickoff() {
			if (killType == KillType.DESTROY) {
				Destroy (gameObject, life);
			} else if (killType == KillType.DEACTIVATE) {
				Invoke ("DeActivateMe", life);
			}
		}

		private void DeActivateMe() {
			this.gameObject.SetActive (false);
		}
	}
}
