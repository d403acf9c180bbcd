/*
 * Pairs an item type and count with an instantiated UIItem prefab, keeping the prefab's sprite and
 * count label in step with the data. Sorting follows the type's enum order, and the torch subtype
 * adds burn timers.
 */
using UnityEngine;

namespace Survival {
	public class InventoryItem : System.IComparable<InventoryItem> {
		public Items.ItemType type;
		private int count;
		
		public Sprite sprite;
		public bool plural = true;
		public UIItem ui;
		
		public InventoryItem (Items.ItemType _type, int _count, bool _plural, Inventory playerInv) {
			type = _type;
			count = _count;
			plural = _plural;

			sprite = Items.SpriteOfItem(_type);
			GameObject obj = MonoBehaviour.Instantiate(Resources.Load<GameObject>("Inventory/InventoryItem"));
			ui = obj.GetComponent<UIItem>();
			ui.sprite.sprite = sprite;
			ui.playerInventory = playerInv;
			ui.selfInventoryItem = this;
			// A count of 1 shows no number, while 3 shows "3"; the Count setter applies the same
			// rule.
			ui.countLabel.text = _count != 1 ? _count.ToString() : string.Empty;
		}
		
		public InventoryItem () {}
		
		public int Count {
			get {
				return count;
			}
			set {
				count = value;
				ui.countLabel.text = value != 1 ? value.ToString() : string.Empty;
			}
		}
		
		/// <summary>
		/// Orders by the enum's declared position, so Map (0) sorts before Wood (8); a null other
		/// sorts before this item.
		/// </summary>
		public int CompareTo (InventoryItem other) {
			if (other == null) {
				return 1;
			}
			
			return ((int)type).CompareTo((int)other.type);
		}
	}
	
	public class TorchInventoryItem : InventoryItem {
		public float torchTime = 10f;
		public float torchTimer = 10f;
		
		public TorchInventoryItem (Items.ItemType _type, int _count, bool _plural, Inventory playerInv) 
			: base(_type, _count, _plural, playerInv) {
			// Overrides the 10-second field defaults, so both timers start at 120.
			torchTime = torchTimer = 120;
		}
	}
}
