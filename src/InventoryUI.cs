/*
 * Builds one crafting row per recipe from the registered prefab and refreshes the rows'
 * availability through Check.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Survival {
	/// <summary>
	/// The crafting screen: a row for each recipe under craftField.
	/// </summary>
	public class InventoryUI : MonoBehaviour {
		public RectTransform craftField;
		public Inventory playerInventory;
		public List<UICraftingItem> craftingItems = new List<UICraftingItem>();

		void Start () {
			for (int i = 0; i < CraftingItem.recipes.Count; i++) {
				GameObject obj = MonoBehaviour.Instantiate(Resources.Load<GameObject>("Inventory/CraftingItem"));
				UICraftingItem item = obj.GetComponent<UICraftingItem>();
				item.Create(CraftingItem.recipes[i], playerInventory);
				// The first argument falls by 100 per row, so the fourth recipe gets -300.
				item.ResetUI(-100 * i, 100);
				craftingItems.Add(item);
			}
			Check();
		}

		public void Check () {
			foreach (UICraftingItem item in craftingItems) {
				item.Check();
			}
		}

		/// <summary>
		/// Ingredients are removed before the product is added, and each call reruns Check, so each
		/// ingredient must already sit in a plural slot.
		/// </summary>
		public void CraftItem (UICraftingItem item) {
			foreach (CraftingIngredient ci in item.ingredients) {
				playerInventory.RemoveItem(ci.type, ci.count);
			}
			playerInventory.AddItem(item.craftingItem.type, item.craftingItem.itemCount, item.craftingItem.plural);
		}
	}
}
