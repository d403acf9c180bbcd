/*
 * Shows one inventory slot: clicks on a selectable slot are forwarded to the owning Inventory, and
 * Select and Unselect tint the background to show its state.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Survival {
	public class UIItem : MonoBehaviour {
		public RectTransform rtform;
		
		public Image background;
		public Image sprite;
		public Text countLabel;
		bool deleted = false;

		public InventoryItem selfInventoryItem;
		public Inventory playerInventory;
		public bool selectable;

		bool _used = false;
		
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
		
		public void OnSelect () {
			if (selectable) {
				if (playerInventory != null) {
					playerInventory.OnSelectItem(this.selfInventoryItem);
				}
			}
		}
		
		public void Unselect () {
			if (deleted)
				return;
			// Used items get a teal tint and others a near-black one, both at 0.78 alpha.
			this.background.color = _used ? new Color(0, 0.5f, 0.5f, 0.78f) : new Color(0, 0, 0, 0.78f);
		}
		
		public void Select () {
			this.background.color = new Color(0, 0.5f, 0, 0.78f);
		}

		public void Delete () {
			// Destroy takes effect at the end of the frame, so the deleted flag makes later
			// Unselect calls skip the background.
			GameObject.Destroy(this.gameObject);
			deleted = true;
		}
	}
}
