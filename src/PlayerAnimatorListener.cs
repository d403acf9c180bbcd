/*
 * Receives the HitTarget and BowShot animation events and forwards them to the PlayerController
 * singleton, skipping them while no instance exists.
 */
using UnityEngine;

namespace Survival {
	public class PlayerAnimatorListener : MonoBehaviour {
		Animator anim;

		void Start () {
			anim = GetComponent<Animator>();
		}

		public void HitTarget () {
			if (PlayerController.Instance != null) {
				PlayerController.Instance.HitTarget();
			}
		}

		public void BowShot () {
			if (PlayerController.Instance != null) {
				PlayerController.Instance.BowShot();
			}
		}
	}
}
