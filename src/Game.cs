using UnityEngine;

namespace Survival {
	/// <summary>
	/// The scene's game object; scripts reach the crafting screen through Instance.
	/// </summary>
	public class Game : MonoBehaviour {
		public static Game Instance;
		public InventoryUI inventoryUI;

		void Awake () {
			Instance = this;
		}
	}
}
