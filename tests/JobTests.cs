/*
 * Drives the Survival scripts through the host in Scene, adding items directly or by command and
 * checking slot order, labels, positions, selection colors and crafting availability.
 */
using UnityEngine;
using Survival;
using Xunit;

public class JobTests {
	static readonly Color selected = new Color(0, 0.5f, 0, 0.78f);

	/// <summary>
	/// xUnit makes a new instance for each test, so Load runs before every test and each one starts
	/// with an empty inventory and fresh rows.
	/// </summary>
	public JobTests () {
		Scene.Load();
	}

	UICraftingItem Row (Items.ItemType type) {
		return Scene.inventoryUI.craftingItems.Find(r => r.craftingItem.type == type);
	}

	[Fact]
	public void SlotsStackSortAndShowTheirIcons () {
		// A count of 1 shows an empty label; two more Wood stack into the same plural slot, making
		// 3, while each non-plural Axe gets its own slot and the Torch slot becomes a
		// TorchInventoryItem.
		Scene.inventory.AddItem(Items.ItemType.Wood, 1, true);
		Assert.Equal("", Scene.inventory.items[0].ui.countLabel.text);
		Scene.inventory.AddItem(Items.ItemType.Wood, 2, true);
		Scene.inventory.AddItem(Items.ItemType.Axe, 1, false);
		Scene.inventory.AddItem(Items.ItemType.Axe, 1, false);
		Scene.inventory.AddItem(Items.ItemType.Torch, 1, true);

		Assert.Equal(new[] { Items.ItemType.Torch, Items.ItemType.Axe, Items.ItemType.Axe, Items.ItemType.Wood },
			Scene.inventory.items.ConvertAll(i => i.type));
		InventoryItem wood = Scene.inventory.items[3];
		Assert.Equal("3", wood.ui.countLabel.text);
		// Wood is the fourth slot, index 3, and slots sit 80 apart: 80 × 3 = 240.
		Assert.Equal(new Vector2(240, 0), wood.ui.rtform.anchoredPosition);
		Assert.Same(Resources.Load<Sprite>("Inventory/Pics/Wood"), wood.ui.sprite.sprite);
		Assert.Equal(120, ((TorchInventoryItem)Scene.inventory.items[0]).torchTimer);
	}

	[Fact]
	public void ClickSelectsASlotAndIngredientSlotsIgnoreClicks () {
		Scene.Run("hit Wood");
		Scene.Run("hit Stone");
		// Selecting slot 1 unselects slot 0, since Inventory keeps one selected slot.
		Scene.Run("select 0");
		Scene.Run("select 1");
		Assert.NotEqual(selected, Scene.inventory.items[0].ui.background.color);
		Assert.Equal(selected, Scene.inventory.items[1].ui.background.color);

		UIItem ingredient = Row(Items.ItemType.Axe).ingredients[0].ingredientUI;
		// An ingredient icon in a crafting row keeps its faded background and does not take the
		// selection from slot 1.
		ingredient.OnSelect();
		Assert.Equal(new Color(1, 1, 1, 0.2f), ingredient.background.color);
		Assert.Equal(selected, Scene.inventory.items[1].ui.background.color);
	}

	[Fact]
	public void MakeCraftsOnlyWhenTheIngredientsAreThere () {
		// Axe needs 2 wood and 1 stone, so with 2 wood and no stone the wood label is green, the
		// stone label red, and the make button adds nothing.
		UICraftingItem axe = Row(Items.ItemType.Axe);
		Scene.Run("hit Wood");
		Scene.Run("hit Wood");
		Assert.False(axe.available);
		Assert.Equal(new Color(0, 1, 0, 1), axe.ingredients[0].ingredientUI.countLabel.color);
		Assert.Equal(new Color(1, 0, 0, 1), axe.ingredients[1].ingredientUI.countLabel.color);
		axe.OnMakeButton();
		Assert.Single(Scene.inventory.items);

		Scene.Run("hit Wood");
		Scene.Run("hit Stone");
		Assert.True(axe.available);
		Assert.Equal(new Color(0, 1, 0, 1), axe.ingredients[1].ingredientUI.countLabel.color);
		// Crafting uses 2 of the 3 wood and the only stone, so the stone slot is deleted, 1 wood
		// stays, the Axe slot sorts before it, and the recipe is then unavailable.
		Scene.Run("make Axe");
		Assert.Equal(new[] { Items.ItemType.Axe, Items.ItemType.Wood }, Scene.inventory.items.ConvertAll(i => i.type));
		Assert.Equal(1, Scene.inventory.GetPluralItemCount(Items.ItemType.Wood));
		Assert.False(axe.available);
	}

	[Fact]
	public void AnimationEventsHitWhatThePlayerFaces () {
		// No target is set yet, so the event adds nothing; afterwards a hit and a shot at Meat
		// each add one.
		Scene.model.SendMessage("HitTarget");
		Assert.Empty(Scene.inventory.items);
		Scene.Run("hit Meat");
		Scene.Run("shoot Meat");
		Assert.Equal(2, Scene.inventory.GetPluralItemCount(Items.ItemType.Meat));
	}
}
