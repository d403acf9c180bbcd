using UnityEngine;

namespace Survival {
	/// <summary>
	/// A tree, rock or animal; each hit gives one item of its type.
	/// </summary>
	public class Target : MonoBehaviour {
		public Items.ItemType type;

		public void Hit (Inventory inventory) {
			inventory.AddItem(type, 1, true);
		}
	}
}
