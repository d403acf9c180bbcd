// The engine's and editor's part for the Survival scripts: builds the prefabs and the scene in
// code, fills Resources, sends Awake and Start, and delivers clicks and animation events.
using System;
using UnityEngine;
using UnityEngine.UI;
using Survival;

public static class Scene {
	public static Inventory inventory;
	public static InventoryUI inventoryUI;
	public static PlayerController player;
	public static GameObject model;

	/// <summary>
	/// Registers a sprite for each ItemType and the two row prefabs, wires the Game object's
	/// components to each other and to the player, then sends Awake to all three objects before any
	/// of them gets Start, so Game.Instance and PlayerController.Instance are set before
	/// InventoryUI.Start builds the crafting rows and before any inventory change reaches
	/// Game.Instance.
	/// </summary>
	public static void Load () {
		foreach (Items.ItemType type in Enum.GetValues(typeof(Items.ItemType))) {
			Resources.Add("Inventory/Pics/" + type, new Sprite { name = type.ToString() });
		}
		Resources.Add("Inventory/InventoryItem", Prefab<UIItem>());
		Resources.Add("Inventory/CraftingItem", Prefab<UICraftingItem>());

		GameObject game = new GameObject("Game");
		Game g = game.AddComponent<Game>();
		inventory = game.AddComponent<Inventory>();
		inventoryUI = game.AddComponent<InventoryUI>();
		g.inventoryUI = inventoryUI;
		// itemField and craftField are two separate RectTransforms on the same object, and each
		// new slot is parented to itemField by Inventory.AddItem.
		inventory.itemField = game.AddComponent<RectTransform>();
		inventoryUI.craftField = game.AddComponent<RectTransform>();
		inventoryUI.playerInventory = inventory;

		GameObject playerObj = new GameObject("Player");
		player = playerObj.AddComponent<PlayerController>();
		player.inventory = inventory;

		model = new GameObject("Model");
		model.AddComponent<Animator>();
		model.AddComponent<PlayerAnimatorListener>();

		GameObject[] scene = { game, playerObj, model };
		foreach (GameObject obj in scene) {
			obj.SendMessage("Awake");
		}
		foreach (GameObject obj in scene) {
			obj.SendMessage("Start");
		}
	}

	/// <summary>
	/// Builds a template whose fields are set through dynamic, so T must declare rtform,
	/// background, sprite, countLabel and selectable, or the binder throws at run time; Instantiate
	/// later points these fields at the copy's own components.
	/// </summary>
	static GameObject Prefab<T> () where T : Component, new() {
		GameObject obj = new GameObject(typeof(T).Name);
		dynamic ui = obj.AddComponent<T>();
		ui.rtform = obj.AddComponent<RectTransform>();
		ui.background = obj.AddComponent<Image>();
		ui.sprite = obj.AddComponent<Image>();
		ui.countLabel = obj.AddComponent<Text>();
		ui.selectable = true;
		return obj;
	}

	/// <summary>
	/// Carries out one command line; false where the line is no command.
	/// </summary>
	public static bool Run (string line) {
		// Splits on single spaces, so a doubled space yields three words and the line is rejected.
		string[] words = line.Split(' ');
		Items.ItemType type;
		int n;
		UICraftingItem row;
		if (words.Length != 2) {
			return false;
		} else if ((words[0] == "hit" || words[0] == "shoot") && Enum.TryParse(words[1], out type)) {
			player.target = new GameObject("Target").AddComponent<Target>();
			player.target.type = type;
			model.SendMessage(words[0] == "hit" ? "HitTarget" : "BowShot");
		} else if (words[0] == "select" && int.TryParse(words[1], out n) && n >= 0 && n < inventory.items.Count) {
			inventory.items[n].ui.OnSelect();
		} else if (words[0] == "make" && Enum.TryParse(words[1], out type) && (row = inventoryUI.craftingItems.Find(r => r.craftingItem.type == type)) != null) {
			row.OnMakeButton();
		} else {
			return false;
		}
		return true;
	}

	static void Main () {
		Load();
		string line;
		while ((line = Console.ReadLine()) != null) {
			if (!Run(line))
				Console.WriteLine("usage: hit TYPE | shoot TYPE | select N | make TYPE");
			// After "hit Wood" on an empty inventory this writes slot 0: Wood "" because a count
			// of 1 shows an empty label.
			for (int i = 0; i < inventory.items.Count; i++) {
				UIItem ui = inventory.items[i].ui;
				// A slot counts as selected when its background equals this exact color, field by
				// field.
				bool selected = ui.background.color.Equals(new Color(0, 0.5f, 0, 0.78f));
				Console.WriteLine("slot " + i + ": " + inventory.items[i].type + " \"" + ui.countLabel.text + "\"" + (selected ? " selected" : ""));
			}
			Console.WriteLine("available: " + string.Join(" ", inventoryUI.craftingItems.FindAll(r => r.available).ConvertAll(r => r.craftingItem.type)));
		}
	}
}
