/*
 * Holds the currency and good lists taken from StoreInfo and a map from item id to balance; Init
 * takes the lists and fills the map, and UpdateBalances refreshes the map for the same ids.
 */
using System.Collections.Generic;
using Soomla.Store;

/// <summary>
/// The store's currencies and goods, and their balances cached from StoreInventory.
/// </summary>
public static class CoinLocalStoreInfo
{
	public static List<VirtualCurrency> VirtualCurrencies = new List<VirtualCurrency>();
	public static List<VirtualGood> VirtualGoods = new List<VirtualGood>();
	/// <summary>
	/// Entries are only added or overwritten, so an id dropped from the lists keeps its last
	/// balance.
	/// </summary>
	public static Dictionary<string, int> Balances = new Dictionary<string, int>();

	public static void Init()
	{
		VirtualCurrencies = StoreInfo.Currencies;
		VirtualGoods = StoreInfo.Goods;
		UpdateBalances();
	}

	public static void UpdateBalances()
	{
		foreach (VirtualCurrency currency in VirtualCurrencies)
			Balances[currency.ItemId] = StoreInventory.GetItemBalance(currency.ItemId);
		foreach (VirtualGood good in VirtualGoods)
			Balances[good.ItemId] = StoreInventory.GetItemBalance(good.ItemId);
	}
}
