/*
 * Describes each recipe the crafting screen offers: what it makes, how many, whether the product
 * stacks into a plural slot, and its wood and stone costs as a map from type to count.
 * InventoryUI.Start reads the static recipes list and makes one row per entry, in list order.
 */
using System.Collections.Generic;

namespace Survival {
	/// <summary>
	/// A recipe: the product, how many it makes, whether they stack, and the wood and stone it
	/// takes.
	/// </summary>
	public class CraftingItem {
		public Items.ItemType type;
		public int itemCount;
		public bool plural;
		public Dictionary<Items.ItemType, int> itemIngredients = new Dictionary<Items.ItemType, int>();

		// Product, count made, plural, wood, stone.
		public static List<CraftingItem> recipes = new List<CraftingItem> {
			new CraftingItem(Items.ItemType.Torch, 1, true, 1, 0),
			new CraftingItem(Items.ItemType.Dagger, 1, false, 0, 2),
			new CraftingItem(Items.ItemType.Hammer, 1, false, 1, 2),
			new CraftingItem(Items.ItemType.Axe, 1, false, 2, 1),
			new CraftingItem(Items.ItemType.Spear, 1, false, 3, 1),
			new CraftingItem(Items.ItemType.Bow, 1, false, 3, 0),
			new CraftingItem(Items.ItemType.Bonfire, 1, true, 3, 3),
			new CraftingItem(Items.ItemType.Floor, 1, true, 4, 0),
			new CraftingItem(Items.ItemType.Wall, 1, true, 4, 0),
			new CraftingItem(Items.ItemType.Window, 1, true, 2, 0),
			new CraftingItem(Items.ItemType.Door, 1, true, 3, 0),
			new CraftingItem(Items.ItemType.Roof, 1, true, 4, 0),
		};

		/// <summary>
		/// Only positive costs are stored, so Torch (wood 1, stone 0) gets the single entry Wood
		/// with 1, and no recipe lists an ingredient with a count of zero.
		/// </summary>
		public CraftingItem (Items.ItemType _type, int _itemCount, bool _plural, int _wood, int _stone) {
			type = _type;
			itemCount = _itemCount;
			plural = _plural;
			if (_wood > 0)
				itemIngredients.Add(Items.ItemType.Wood, _wood);
			if (_stone > 0)
				itemIngredients.Add(Items.ItemType.Stone, _stone);
		}
	}
}
