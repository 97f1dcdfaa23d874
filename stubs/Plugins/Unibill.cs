// Stand-in for the Unibill billing plug-in (not its code): it lists the items of the inventory file
// that ships with the game (Resources/unibillInventory.json.txt) and answers unpaid: every item has a
// purchase count of 0 and every purchase ends in onPurchaseFailed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;

namespace Unibill
{
	public enum UnibillState { SUCCESS }

	public class PurchasableItem
	{
		public string Id;
		public string name;
		public string localizedTitle;
		// No store is asked, so no price is ever filled in.
		public string localizedPriceString;
	}

	public class PurchaseEvent
	{
		public PurchasableItem PurchasedItem;
		public string Receipt;
	}

	public static class Unibiller
	{
		public static event Action<UnibillState> onBillerReady;
		public static event Action<bool> onTransactionsRestored;
		public static event Action<PurchasableItem> onPurchaseCancelled;
		public static event Action<PurchasableItem> onPurchaseFailed;
		public static event Action<PurchaseEvent> onPurchaseCompleteEvent;
		public static event Action<PurchasableItem> onPurchaseDeferred;
		public static event Action<PurchasableItem, int> onDownloadProgressedEvent;
		public static event Action<PurchasableItem, string> onDownloadFailedEvent;
		public static event Action<PurchasableItem, string> onDownloadCompletedEventString;

		// Purchase counts by item id. Nothing here ever adds to it: there is no payment.
		private static Dictionary<string, int> purchases = new Dictionary<string, int>();

		public static PurchasableItem[] AllPurchasableItems = new PurchasableItem[0];

		// runtimeItems: extra items a caller may add; the game passes null.
		public static void Initialise(object runtimeItems)
		{
			TextAsset inventory = Resources.Load("unibillInventory.json") as TextAsset;
			List<PurchasableItem> items = new List<PurchasableItem>();
			foreach (JsonElement e in JsonDocument.Parse(inventory.text).RootElement.EnumerateArray())
			{
				string name = e.GetProperty("name").GetString();
				items.Add(new PurchasableItem { Id = e.GetProperty("id").GetString(), name = name, localizedTitle = name });
			}
			AllPurchasableItems = items.ToArray();
			if (onBillerReady != null)
				onBillerReady(UnibillState.SUCCESS);
		}

		public static int GetPurchaseCount(PurchasableItem item)
		{
			int count;
			purchases.TryGetValue(item.Id, out count);
			return count;
		}

		public static void initiatePurchase(PurchasableItem item, string developerPayload)
		{
			if (onPurchaseFailed != null)
				onPurchaseFailed(item);
		}
	}
}

namespace Unibill.Impl
{
	public static class Util
	{
		public static string ReadAllText(string path) { return File.ReadAllText(path); }
	}
}

namespace Unibill.Demo
{
	public class ComboBox
	{
		// The list is never drawn, so nothing is ever selected: the first entry.
		public int GetSelectedItemIndex() { return 0; }
	}
}
