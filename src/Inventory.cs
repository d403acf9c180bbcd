using UnityEngine;
using System.Collections.Generic;

namespace Survival {
	/// <summary>
	/// The player's items: a slot for each single item and one for each plural type, kept in
	/// ItemType order under itemField.
	/// </summary>
	public class Inventory : MonoBehaviour {
		public RectTransform itemField;
		public List<InventoryItem> items = new List<InventoryItem>();
		InventoryItem selected;

		public void AddItem (Items.ItemType type, int count, bool plural) {
			InventoryItem item = plural ? FindPlural(type) : null;
			if (item != null) {
				item.Count += count;
			} else {
				item = type == Items.ItemType.Torch ? new TorchInventoryItem(type, count, plural, this) : new InventoryItem(type, count, plural, this);
				item.ui.rtform.parent = itemField;
				items.Add(item);
			}
			Arrange();
		}

		/// <summary>
		/// Deletes the slot once its count reaches 0.
		/// </summary>
		public void RemoveItem (Items.ItemType type, int count) {
			InventoryItem item = FindPlural(type);
			item.Count -= count;
			if (item.Count <= 0) {
				item.ui.Delete();
				items.Remove(item);
			}
			Arrange();
		}

		public int GetPluralItemCount (Items.ItemType type) {
			InventoryItem item = FindPlural(type);
			return item != null ? item.Count : 0;
		}

		public void OnSelectItem (InventoryItem item) {
			if (selected != null)
				selected.ui.Unselect();
			selected = item;
			item.ui.Select();
		}

		InventoryItem FindPlural (Items.ItemType type) {
			return items.Find(i => i.plural && i.type == type);
		}

		/// <summary>
		/// Sorts and places the slots, then lets the recipes check the changed inventory.
		/// </summary>
		void Arrange () {
			items.Sort();
			for (int i = 0; i < items.Count; i++) {
				items[i].ui.rtform.anchoredPosition = new Vector2(80 * i, 0);
			}
			Game.Instance.inventoryUI.Check();
		}
	}
}
