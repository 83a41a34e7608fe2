using Soomla.Store;
using System.Collections.Generic;

/// <summary>
/// Store catalogue handed to Soomla: one coin currency, five real-money coin packs plus a test
/// pack, four coin-priced goods and a no-ads item.
/// </summary>
public class CoinAssets : IStoreAssets {

    /// <summary>
    /// Soomla compares this number with the one it stored before to decide whether to reload the
    /// catalogue. Raise it whenever an item here changes.
    /// </summary>
    public int GetVersion() 
	{
		return 0;
	}

	public VirtualCurrency[] GetCurrencies() 
	{
		return new VirtualCurrency[] { COIN_CURRENCY };
	}


	public VirtualGood[] GetGoods() 
	{
		return new VirtualGood[] { MUFFINCAKE_GOOD, PAVLOVA_GOOD, CHOCLATECAKE_GOOD, CREAMCUP_GOOD };
	}

	public VirtualCurrencyPack[] GetCurrencyPacks() {
		// A pack that CoinStoreEventHandler matches on must be listed here, or the store has no
		// item to report for that product.
		return new VirtualCurrencyPack[] { TEST_SUCCESS_PACK, COIN_PACK_1, COIN_PACK_2, COIN_PACK_3, COIN_PACK_4, COIN_PACK_5 };
	}

	public VirtualCategory[] GetCategories() {
		return new VirtualCategory[] { GENERAL_CATEGORY };
	}

	public NonConsumableItem[] GetNonConsumableItems() {
		return new NonConsumableItem[] { NO_ADDS_NONCONS };
	}

	/** Virtual Currencies **/

	public const string COIN_CURRENCY_ITEM_ID                  = "currency_coin";
	/// <summary>
	/// Every pack and good refers to this currency through COIN_CURRENCY_ITEM_ID.
	/// </summary>
	public static VirtualCurrency COIN_CURRENCY                = new VirtualCurrency(
		"Coins", 										  
		"", 												  
		COIN_CURRENCY_ITEM_ID
		);

	/** Virtual Currency Packs **/

	//virtual currency packs are items that the user buys using real money, that will 
	//increase their virtual currency balance by some amount.
	
	//Five virtual currency packs are defined.
	public const string COIN_PACK_1_PRODUCT_ID        = "slot1_coinpack_1";
	/// <summary>
	/// The item id "coinpack_1" is matched by string in CoinStoreEventHandler.onMarketPurchase, so
	/// renaming it here stops that branch from crediting coins. The product id must match the app
	/// store listing.
	/// </summary>
	public static VirtualCurrencyPack COIN_PACK_1                 = new VirtualCurrencyPack(
		"1.5M coins", 														// name
		"Test refund of an item",													// description
		"coinpack_1", 														// item id
		1500000, 															// number of currencies in the pack
		COIN_CURRENCY_ITEM_ID, 											// the currency associated with this pack
		new PurchaseWithMarket(COIN_PACK_1_PRODUCT_ID, 49.99));	// purchase type and value
	
	
	public const string COIN_PACK_2_PRODUCT_ID        = "slot1_coinpack_2";
	public static VirtualCurrencyPack COIN_PACK_2               = new VirtualCurrencyPack(
		"600K coins", 														// name
		"Test cancellation of an item",														// description
		"coinpack_2", 														// item id
		600000, 															// number of currencies in the pack
		COIN_CURRENCY_ITEM_ID,
		new PurchaseWithMarket(COIN_PACK_2_PRODUCT_ID, 29.99));		
	
	public const string COIN_PACK_3_PRODUCT_ID        = "slot1_coinpack_3";
	public static VirtualCurrencyPack COIN_PACK_3             = new VirtualCurrencyPack(
		"150K coins", 													// name
		"Test purchase of an item",													// description
		"coinpack_3", 														// item id
		150000, 															// number of currencies in the pack
		COIN_CURRENCY_ITEM_ID, 
		new PurchaseWithMarket(COIN_PACK_3_PRODUCT_ID, 9.99));	

	public const string COIN_PACK_4_PRODUCT_ID        = "slot1_coinpack_4";
	public static VirtualCurrencyPack COIN_PACK_4              = new VirtualCurrencyPack(
		"60K coins", 															// name
		"Test item unavailable",													// description
		"coinpack_4", 														// item id
		60000, 																// number of currencies in the pack
		COIN_CURRENCY_ITEM_ID, 
		new PurchaseWithMarket(COIN_PACK_4_PRODUCT_ID, 4.99));

	public const string COIN_PACK_5_PRODUCT_ID        = "slot1_coinpack_5";
	public static VirtualCurrencyPack COIN_PACK_5              = new VirtualCurrencyPack(
		"10K coins", 															// name
		"Test item unavailable",													// description
		"coinpack_5", 														// item id
		11500, 																// number of currencies in the pack
		COIN_CURRENCY_ITEM_ID, 
		new PurchaseWithMarket(COIN_PACK_5_PRODUCT_ID, 1.99));

	
	// Test purchase
	public const string TEST_PURCHASED_PRODUCT_ID = "android.test.purchased";
	/// <summary>
	/// "android.test.purchased" is Google Play's reserved test product, which always reports a
	/// successful purchase without charging.
	/// </summary>
	public static VirtualCurrencyPack TEST_SUCCESS_PACK            = new VirtualCurrencyPack(
		"Test purchased", // name
		"Test purchased", // description
		"test_purchased", // item id
		100, // number of currencies in the pack
		COIN_CURRENCY_ITEM_ID,
		new PurchaseWithMarket(TEST_PURCHASED_PRODUCT_ID, 0.99));


	/** Virtual Goods **/

	// -Goods
	public const string MUFFINCAKE_ITEM_ID                  = "fruit_cake";
	/// <summary>
	/// Single-use goods can be bought again and again. Each one takes its price in coins from
	/// COIN_CURRENCY, here 225.
	/// </summary>
	public static VirtualGood MUFFINCAKE_GOOD                 = new SingleUseVG(
		"Fruit Cake", 									// name
		"Customers buy a double portion on each purchase of this cake", // description
		MUFFINCAKE_ITEM_ID,                              // item id
		new PurchaseWithVirtualItem(
			COIN_CURRENCY_ITEM_ID, 225)                   // the way this virtual good is purchased
		);
	public const string PAVLOVA_ITEM_ID                  = "pavlova";
	public static VirtualGood PAVLOVA_GOOD                 = new SingleUseVG(
		"Pavlova", 									// name
		"Gives customers a sugar rush and they call their friends", // description
		PAVLOVA_ITEM_ID,                              // item id
		new PurchaseWithVirtualItem(
			COIN_CURRENCY_ITEM_ID, 175)                   // the way this virtual good is purchased
		);
	public const string CHOCLATECAKE_ITEM_ID                  = "chocolate_cake";
	public static VirtualGood CHOCLATECAKE_GOOD                 = new SingleUseVG(
		"Chocolate Cake", 									// name
		"A classic cake to maximize customer satisfaction", // description
		CHOCLATECAKE_ITEM_ID,                              // item id
		new PurchaseWithVirtualItem(
			COIN_CURRENCY_ITEM_ID, 250)                   // the way this virtual good is purchased
		);
	public const string CREAMCUP_ITEM_ID                  = "cream_cup";
	public static VirtualGood CREAMCUP_GOOD                 = new SingleUseVG(
		"Cream Cup", 									// name
		"Increase bakery reputation with this original pastry", // description
		CREAMCUP_ITEM_ID,                              // item id
		new PurchaseWithVirtualItem(
			COIN_CURRENCY_ITEM_ID, 50)                   // the way this virtual good is purchased
		);
	

	/** Virtual Categories **/
	// Everything is put under a general category.
	public static VirtualCategory GENERAL_CATEGORY = new VirtualCategory(
		"General", new List<string>(new string[] {MUFFINCAKE_ITEM_ID, PAVLOVA_ITEM_ID, CHOCLATECAKE_ITEM_ID, CREAMCUP_ITEM_ID})
		);

	/** Non-Consumable Items **/
	public const string NO_ADDS_NONCONS_PRODUCT_ID = "no_ads";
	/// <summary>
	/// This item is marked NONCONSUMABLE at the market, so one purchase stays owned and can be
	/// restored rather than bought again.
	/// </summary>
	public static NonConsumableItem  NO_ADDS_NONCONS = new NonConsumableItem(
		"No Ads", 															// name
		"Test purchase of MANAGED item.",										// description
		"no_ads", 																// item id
		new PurchaseWithMarket(new MarketItem(NO_ADDS_NONCONS_PRODUCT_ID, MarketItem.Consumable.NONCONSUMABLE, 1.99)));		// the way this virtual item is purchased
}
