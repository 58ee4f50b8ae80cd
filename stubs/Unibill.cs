// Stand-in for Unibill (the billing plugin): it answers unpaid. Initialise reads the
// unibillInventory.json resource; a purchase fails, nothing paid, unless a test's own call set
// completePurchases; a restore restores nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;

namespace Unibill {

	public enum UnibillState {
		SUCCESS,
		SUCCESS_WITH_ERRORS,
		CRITICAL_ERROR
	}

	public class PurchasableItem {
		public string Id;
		public string name;
	}

	public class PurchaseEvent {
		public PurchasableItem PurchasedItem;
		public string Receipt;
	}

	public static class Unibiller {
		/// <summary>
		/// Set only by a test's own call: purchases then complete as if paid.
		/// </summary>
		public static bool completePurchases;

		static Dictionary<string, PurchasableItem> items = new Dictionary<string, PurchasableItem> ();
		static Dictionary<string, int> counts = new Dictionary<string, int> ();

		public static event Action<UnibillState> onBillerReady;
		public static event Action<bool> onTransactionsRestored;
		public static event Action<PurchasableItem> onPurchaseCancelled;
		public static event Action<PurchasableItem> onPurchaseFailed;
		public static event Action<PurchaseEvent> onPurchaseCompleteEvent;
		public static event Action<PurchasableItem> onPurchaseDeferred;
		public static event Action<string, int> onDownloadProgressedEvent;
		public static event Action<PurchasableItem, string> onDownloadFailedEvent;
		public static event Action<PurchasableItem, string> onDownloadCompletedEventString;

		public static void Initialise () {
			TextAsset inventory = Resources.Load<TextAsset> ("unibillInventory.json");
			foreach (JsonElement e in JsonDocument.Parse (inventory.text).RootElement.GetProperty ("items").EnumerateArray ()) {
				PurchasableItem item = new PurchasableItem { Id = e.GetProperty ("id").GetString (), name = e.GetProperty ("name").GetString () };
				items [item.Id] = item;
			}
			// Readiness is always reported as SUCCESS, where the real plugin can report
			// SUCCESS_WITH_ERRORS or CRITICAL_ERROR for a faulty inventory.
			UnityHost.Later (0, () => onBillerReady?.Invoke (UnibillState.SUCCESS));
		}

		public static void initiatePurchase (string id) {
			PurchasableItem item = items [id];
			UnityHost.Later (0, () => {
				if (completePurchases) {
					counts [id] = GetPurchaseCount (item) + 1;
					onPurchaseCompleteEvent?.Invoke (new PurchaseEvent { PurchasedItem = item, Receipt = "receipt-" + id });
				} else {
					onPurchaseFailed?.Invoke (item);
				}
			});
		}

		public static int GetPurchaseCount (PurchasableItem item) {
			return counts.TryGetValue (item.Id, out int count) ? count : 0;
		}

		public static void restoreTransactions () {
			UnityHost.Later (0, () => onTransactionsRestored?.Invoke (true));
		}
	}
}

namespace Unibill.Impl {

	public static class Util {
		public static string ReadAllText (string path) {
			return File.ReadAllText (path);
		}
	}
}
