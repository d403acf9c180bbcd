using UnityEngine;

namespace Survival {
	/// <summary>
	/// The player; animation events reach it through PlayerAnimatorListener.
	/// </summary>
	public class PlayerController : MonoBehaviour {
		public static PlayerController Instance;
		public Inventory inventory;
		/// <summary>
		/// What the player faces; null when nothing.
		/// </summary>
		public Target target;

		void Awake () {
			Instance = this;
		}

		/// <summary>
		/// A blow lands.
		/// </summary>
		public void HitTarget () {
			if (target != null)
				target.Hit(inventory);
		}

		/// <summary>
		/// An arrow lands.
		/// </summary>
		public void BowShot () {
			HitTarget();
		}
	}
}
