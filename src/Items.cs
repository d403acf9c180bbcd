/*
 * Defines the item kinds and maps each kind to a sprite loaded from a Resources path. Inventory
 * entries and crafting rows call this mapping when they build their icons.
 */
using UnityEngine;

namespace Survival {
	public class Items {
		/// <summary>
		/// Declared order matters because InventoryItem.CompareTo sorts by these underlying values,
		/// so inserting or reordering members changes inventory order.
		/// </summary>
		public enum ItemType {
			Map,Meat,Torch,Dagger,Hammer,Axe,Spear,Bow,
			Wood,Stone,Bonfire,
			Floor,Wall,Window,Door,Roof,
		}
		
		public static Sprite SpriteOfItem (ItemType type) {
			string path = string.Empty;
			
			// A member added to ItemType needs its own case here, or no path is set for it.
			switch(type) {
			case ItemType.Dagger: 	path = "Inventory/Pics/Dagger";		break;
			case ItemType.Map: 		path = "Inventory/Pics/Map";		break;
			case ItemType.Meat: 	path = "Inventory/Pics/Meat";		break;
			case ItemType.Torch: 	path = "Inventory/Pics/Torch";		break;
			case ItemType.Hammer: 	path = "Inventory/Pics/Hammer";		break;
			case ItemType.Axe: 	path = "Inventory/Pics/Axe";		break;
			case ItemType.Spear: 	path = "Inventory/Pics/Spear";		break;
			case ItemType.Bow: 	path = "Inventory/Pics/Bow";		break;
			case ItemType.Wood: 	path = "Inventory/Pics/Wood";		break;
			case ItemType.Stone: 	path = "Inventory/Pics/Stone";		break;
			case ItemType.Bonfire: 	path = "Inventory/Pics/Bonfire";		break;
			case ItemType.Floor: 	path = "Inventory/Pics/Floor";		break;
			case ItemType.Wall: 	path = "Inventory/Pics/Wall";		break;
			case ItemType.Window: 	path = "Inventory/Pics/Window";		break;
			case ItemType.Door: 	path = "Inventory/Pics/Door";		break;
			case ItemType.Roof: 	path = "Inventory/Pics/Roof";		break;
			}
			
			return Resources.Load<Sprite>(path);
		}
	}
}
