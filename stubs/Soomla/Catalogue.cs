// Stand-in for the Soomla store (not its code): the catalogue types that CoinAssets builds.
using System;
using System.Collections.Generic;

namespace Soomla.Store
{
    public interface IStoreAssets
    {
        int GetVersion();
        VirtualCurrency[] GetCurrencies();
        VirtualGood[] GetGoods();
        VirtualCurrencyPack[] GetCurrencyPacks();
        VirtualCategory[] GetCategories();
        NonConsumableItem[] GetNonConsumableItems();
    }

    public class VirtualItem
    {
        public string Name, Description, ItemId;

        public VirtualItem(string name, string description, string itemId)
        {
            Name = name;
            Description = description;
            ItemId = itemId;
        }
    }

    public class PurchasableVirtualItem : VirtualItem
    {
        public PurchaseType PurchaseType;

        public PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId) { PurchaseType = purchaseType; }
    }

    public class VirtualCurrency : VirtualItem
    {
        public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId) { }
    }

    public class VirtualCurrencyPack : PurchasableVirtualItem
    {
        public int CurrencyAmount;
        public string CurrencyItemId;

        public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType)
        {
            CurrencyAmount = currencyAmount;
            CurrencyItemId = currencyItemId;
        }
    }

    public abstract class VirtualGood : PurchasableVirtualItem
    {
        protected VirtualGood(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType) { }
    }

    public class SingleUseVG : VirtualGood
    {
        public SingleUseVG(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType) { }
    }

    /// <summary>
    /// Soomla's EquippableVG also takes an equipping model as its first argument; this stub has
    /// none.
    /// </summary>
    public class EquippableVG : VirtualGood
    {
        public EquippableVG(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType) { }
    }

    /// <summary>
    /// Soomla's UpgradeVG also takes the ids of the good it upgrades and of the next and previous
    /// upgrades; this stub takes none.
    /// </summary>
    public class UpgradeVG : VirtualGood
    {
        public UpgradeVG(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType) { }
    }

    public class NonConsumableItem : PurchasableVirtualItem
    {
        public NonConsumableItem(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType) { }
    }

    public class VirtualCategory
    {
        public string Name;
        public List<string> GoodItemIds;

        public VirtualCategory(string name, List<string> goodItemIds)
        {
            Name = name;
            GoodItemIds = goodItemIds;
        }
    }

    public abstract class PurchaseType { }

    /// <summary>Paid with real money at the market.</summary>
    public class PurchaseWithMarket : PurchaseType
    {
        public MarketItem MarketItem;

        public PurchaseWithMarket(string productId, double price) : this(new MarketItem(productId, MarketItem.Consumable.CONSUMABLE, price)) { }

        public PurchaseWithMarket(MarketItem marketItem) { MarketItem = marketItem; }
    }

    /// <summary>Paid with an amount of another item, such as a currency.</summary>
    public class PurchaseWithVirtualItem : PurchaseType
    {
        public string TargetItemId;
        public int Amount;

        public PurchaseWithVirtualItem(string targetItemId, int amount)
        {
            TargetItemId = targetItemId;
            Amount = amount;
        }
    }

    public class MarketItem
    {
        public enum Consumable { NONCONSUMABLE, CONSUMABLE, SUBSCRIPTION }

        public string ProductId;
        public Consumable consumable;
        public double Price;

        public MarketItem(string productId, Consumable consumable, double price)
        {
            ProductId = productId;
            this.consumable = consumable;
            Price = price;
        }
    }

    public class VirtualItemNotFoundException : Exception
    {
        public VirtualItemNotFoundException(string itemId) : base("Virtual item was not found when looking for id " + itemId) { }
    }
}
