// Stand-in for the Soomla store (Soomla.Store), a billing service: it keeps the catalog that
// Initialize is given and asks no real market. BuyItem throws for an id not in the catalog; for a
// known one the market answers unpaid, so no purchase event is raised, unless a test's own call
// has set MarketPays.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}

	public abstract class VirtualItem
	{
		public string ItemId;
		protected VirtualItem(string name, string description, string itemId) { ItemId = itemId; }
	}

	public class VirtualCurrency : VirtualItem
	{
		public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId) { }
	}

	public class VirtualCategory { }
	public abstract class PurchaseType { }

	public class PurchaseWithMarket : PurchaseType
	{
		public PurchaseWithMarket(string productId, double price) { }
	}

	public abstract class PurchasableVirtualItem : VirtualItem
	{
		protected PurchasableVirtualItem(string name, string description, string itemId) : base(name, description, itemId) { }
	}

	public class VirtualCurrencyPack : PurchasableVirtualItem
	{
		public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseType purchaseType)
			: base(name, description, itemId) { }
	}

	public abstract class VirtualGood : PurchasableVirtualItem
	{
		protected VirtualGood(string name, string description, string itemId) : base(name, description, itemId) { }
	}

	public class LifetimeVG : VirtualGood
	{
		public LifetimeVG(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId) { }
	}

	public static class StoreEvents
	{
		public delegate void Action();
		public static Action OnSoomlaStoreInitialized = delegate { };
		public static System.Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase = delegate { };
	}

	public static class SoomlaStore
	{
		internal static IStoreAssets assets;
		/// <summary>Whether the market takes the money; only a test's own call sets it.</summary>
		public static bool MarketPays;

		public static bool Initialize(IStoreAssets storeAssets)
		{
			assets = storeAssets;
			StoreEvents.OnSoomlaStoreInitialized();
			return true;
		}

		internal static void Reset()
		{
			assets = null;
			MarketPays = false;
			StoreEvents.OnSoomlaStoreInitialized = delegate { };
			StoreEvents.OnMarketPurchase = delegate { };
		}
	}

	public static class StoreInventory
	{
		public static void BuyItem(string itemId)
		{
			PurchasableVirtualItem item = SoomlaStore.assets == null ? null : SoomlaStore.assets.GetGoods()
				.Concat<PurchasableVirtualItem>(SoomlaStore.assets.GetCurrencyPacks()).FirstOrDefault(i => i.ItemId == itemId);
			if (item == null) throw new Exception("no store item with id " + itemId);
			Engine.Log("market: buying " + itemId + (SoomlaStore.MarketPays ? ", paid" : ", not paid"));
			if (SoomlaStore.MarketPays) StoreEvents.OnMarketPurchase(item, "", new Dictionary<string, string>());
		}
	}
}
