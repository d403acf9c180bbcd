/*
 * Builds one crafting row from a CraftingItem, spawning an ingredient icon for each required item.
 * Check colours each ingredient by whether the player holds enough and stores the combined result
 * in available. OnMakeButton reads that flag before asking the inventory UI to craft. ResetUI
 * re-parents the row and its icons into the craft field.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace Survival {
	public class UICraftingItem : MonoBehaviour {
		public RectTransform rtform;
		
		public Image background;
		public Image sprite;
		public Text countLabel;

		public UICraftingItem selfInventoryItem;
		public Inventory playerInventory;
		public bool selectable;

		bool _used = false;
		public CraftingItem craftingItem;
		public List<CraftingIngredient> ingredients;
		public bool available;
		
		public bool used {
			get {
				return _used;
			}
			set {
				_used = value;
				
				if (_used) {
				}
			}
		}

		/// <summary>
		/// Relies on available from the latest Check, so Check must run after inventory changes for
		/// the button to reflect them.
		/// </summary>
		public void OnMakeButton () {
			if (available) {
				if (playerInventory != null)
					Game.Instance.inventoryUI.CraftItem(this);
			}
		}
		
		public void Create (CraftingItem crItem, Inventory playerInv) {
			craftingItem = crItem;
			playerInventory = playerInv;
			sprite.sprite = Items.SpriteOfItem(craftingItem.type);
			countLabel.text = craftingItem.itemCount.ToString();

			int i = 0;
			ingredients = new List<CraftingIngredient>();
			foreach (KeyValuePair<Items.ItemType, int> kv in craftingItem.itemIngredients) {
				GameObject obj = MonoBehaviour.Instantiate(Resources.Load<GameObject>("Inventory/InventoryItem"));
				UIItem ui = obj.GetComponent<UIItem>();
				CraftingIngredient ci = new CraftingIngredient(kv.Key, ui, kv.Value, i++, this.rtform);
				ingredients.Add(ci);
			}
		}
		
		public bool Check () {
			bool allAvailable = true;
			// Every ingredient is checked even after one fails, so all count labels get their
			// green or red colour; allAvailable only latches the first false.
			foreach (CraftingIngredient ci in ingredients) {
				bool ingredientAvailable = ci.Check(playerInventory);
				if (allAvailable)
					allAvailable = ingredientAvailable;
			}
			available = allAvailable;
			return available;
		}

		public void ResetUI (float pos, float height) {
			// Assigning Transform.parent keeps the world transform, so the scale is reset to one
			// afterwards; an x size of 0 makes the row's width follow its anchors.
			this.rtform.parent = Game.Instance.inventoryUI.craftField;
			this.rtform.localScale = Vector3.one;
			this.rtform.anchoredPosition = new Vector2(0, pos);
			this.rtform.sizeDelta = new Vector2(0, height);
			foreach (CraftingIngredient ci in ingredients) {
				ci.ResetUI();
			}
		}
	}

	public class CraftingIngredient {
		public Items.ItemType type;
		public UIItem ingredientUI;
		public int count;
		public int pos;
		public RectTransform parent;

		private bool available;

		public CraftingIngredient (Items.ItemType _type, UIItem _ingrUI, int _count, int _pos, RectTransform _parent) {
			this.type = _type;
			this.ingredientUI = _ingrUI;
			this.count = _count;
			this.pos = _pos;
			this.parent = _parent;
			this.available = false;

			this.ingredientUI.sprite.sprite = Items.SpriteOfItem(_type);
			this.ingredientUI.selectable = false;
			this.ingredientUI.countLabel.text = _count.ToString();
			this.ingredientUI.background.color = new Color(1, 1, 1, 0.2f);
			// Only the first two ingredients get a fixed slot: pos 0 at x 160 and pos 1 at x 240,
			// both 50 units down; later ones keep the prefab's position.
			if (pos < 2) {
				this.ingredientUI.rtform.anchoredPosition = new Vector2(160 + 80 * pos, -50);
			}
		}

		public bool Check (Inventory inventory) {
			// Needing 3 Wood while holding 2 marks this ingredient unavailable and turns its label
			// red.
			this.available = inventory.GetPluralItemCount(type) >= count;
			this.ingredientUI.countLabel.color = this.available ? Color.green : Color.red;
			return this.available;
		}

		public void ResetUI () {
			this.ingredientUI.rtform.parent = parent;
			this.ingredientUI.rtform.localScale = Vector3.one;
			if (pos < 2) {
				this.ingredientUI.rtform.anchoredPosition = new Vector2(160 + 80 * pos, -50);
			}
		}
	}
}
