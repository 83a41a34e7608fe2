// Stand-in for the Soomla store (not its code), a billing stand-in: it keeps the catalogue and balances, and the market answers unpaid.
using System;
using System.Collections.Generic;

namespace Soomla.Store
{
    public static class StoreEvents
    {
        public static Action<PurchasableVirtualItem, string, string, string> OnMarketPurchase = delegate { };
        public static Action<PurchasableVirtualItem> OnMarketRefund = delegate { };
        public static Action<PurchasableVirtualItem, string> OnItemPurchased = delegate { };
        public static Action<EquippableVG> OnGoodEquipped = delegate { };
        public static Action<EquippableVG> OnGoodUnEquipped = delegate { };
        public static Action<VirtualGood, UpgradeVG> OnGoodUpgrade = delegate { };
        public static Action OnBillingSupported = delegate { };
        public static Action OnBillingNotSupported = delegate { };
        public static Action<PurchasableVirtualItem> OnMarketPurchaseStarted = delegate { };
        public static Action<PurchasableVirtualItem> OnItemPurchaseStarted = delegate { };
        public static Action<string> OnUnexpectedErrorInStore = delegate { };
        public static Action<VirtualCurrency, int, int> OnCurrencyBalanceChanged = delegate { };
        public static Action<VirtualGood, int, int> OnGoodBalanceChanged = delegate { };
        public static Action<PurchasableVirtualItem> OnMarketPurchaseCancelled = delegate { };
        public static Action OnRestoreTransactionsStarted = delegate { };
        public static Action<bool> OnRestoreTransactionsFinished = delegate { };
        public static Action OnSoomlaStoreInitialized = delegate { };
        public static Action OnIabServiceStarted = delegate { };
        public static Action OnIabServiceStopped = delegate { };
    }

    /// <summary>The catalogue by item id.</summary>
    public static class StoreInfo
    {
        internal static Dictionary<string, VirtualItem> items = new Dictionary<string, VirtualItem>();
        public static List<VirtualCurrency> Currencies = new List<VirtualCurrency>();
        public static List<VirtualGood> Goods = new List<VirtualGood>();

        internal static VirtualItem GetItemByItemId(string itemId)
        {
            VirtualItem item;
            if (!items.TryGetValue(itemId, out item)) throw new VirtualItemNotFoundException(itemId);
            return item;
        }
    }

    public static class SoomlaStore
    {
        public static void Initialize(IStoreAssets assets)
        {
            StoreInfo.items.Clear();
            StoreInfo.Currencies = new List<VirtualCurrency>(assets.GetCurrencies());
            StoreInfo.Goods = new List<VirtualGood>(assets.GetGoods());
            List<VirtualItem> all = new List<VirtualItem>(StoreInfo.Currencies);
            all.AddRange(StoreInfo.Goods);
            all.AddRange(assets.GetCurrencyPacks());
            all.AddRange(assets.GetNonConsumableItems());
            foreach (VirtualItem item in all) StoreInfo.items[item.ItemId] = item;
            UnityEngine.Debug.Log("store: initialized with " + all.Count + " items");
            StoreEvents.OnSoomlaStoreInitialized();
        }
    }

    public static class StoreInventory
    {
        /// <summary>
        /// Balances live only in this dictionary and start at zero each run, whereas Soomla keeps
        /// them in its own storage across runs.
        /// </summary>
        private static Dictionary<string, int> balances = new Dictionary<string, int>();

        public static int GetItemBalance(string itemId)
        {
            StoreInfo.GetItemByItemId(itemId);
            int balance;
            return balances.TryGetValue(itemId, out balance) ? balance : 0;
        }

        public static void GiveItem(string itemId, int amount)
        {
            VirtualItem item = StoreInfo.GetItemByItemId(itemId);
            int balance = GetItemBalance(itemId) + amount;
            balances[itemId] = balance;
            if (item is VirtualCurrency) StoreEvents.OnCurrencyBalanceChanged((VirtualCurrency)item, balance, amount);
            else if (item is VirtualGood) StoreEvents.OnGoodBalanceChanged((VirtualGood)item, balance, amount);
        }

        /// <summary>Only market-priced items are sold here; the market answers unpaid, so the purchase is cancelled.</summary>
        public static void BuyItem(string itemId)
        {
            PurchasableVirtualItem item = StoreInfo.GetItemByItemId(itemId) as PurchasableVirtualItem;
            PurchaseWithMarket market = item == null ? null : item.PurchaseType as PurchaseWithMarket;
            // Soomla's BuyItem also sells items priced in another virtual item by taking that
            // balance; this stub throws InvalidOperationException for them instead.
            if (market == null) throw new InvalidOperationException(itemId + " is not sold at the market");
            StoreEvents.OnMarketPurchaseStarted(item);
            UnityEngine.Debug.Log("market: " + market.MarketItem.ProductId + " not paid");
            StoreEvents.OnMarketPurchaseCancelled(item);
        }
    }
}
