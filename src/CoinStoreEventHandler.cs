/*
 * Receives SOOMLA store events for the coin shop. The constructor subscribes one method per event,
 * and most callbacks only log. onMarketPurchase adds coins to a float "Coins" PlayerPrefs value
 * for recognised pack ids. The balance-change callbacks call CoinLocalStoreInfo.UpdateBalances,
 * and store initialization gives 4000 of the first listed currency. Nothing ever unsubscribes, so
 * an instance keeps receiving events for the rest of the run.
 */
using UnityEngine;
using Soomla.Store;
   
public class CoinStoreEventHandler {

    public CoinStoreEventHandler()
	{
		// Each += adds another delegate, so constructing this class twice makes every event reach
		// two handlers.
		StoreEvents.OnMarketPurchase += onMarketPurchase;
		StoreEvents.OnMarketRefund += onMarketRefund;
		StoreEvents.OnItemPurchased += onItemPurchased;
		StoreEvents.OnGoodEquipped += onGoodEquipped;
		StoreEvents.OnGoodUnEquipped += onGoodUnequipped;
		StoreEvents.OnGoodUpgrade += onGoodUpgrade;
		StoreEvents.OnBillingSupported += onBillingSupported;
		StoreEvents.OnBillingNotSupported += onBillingNotSupported;
		StoreEvents.OnMarketPurchaseStarted += onMarketPurchaseStarted;
		StoreEvents.OnItemPurchaseStarted += onItemPurchaseStarted;
		StoreEvents.OnUnexpectedErrorInStore += onUnexpectedErrorInStore;
		StoreEvents.OnCurrencyBalanceChanged += onCurrencyBalanceChanged;
		StoreEvents.OnGoodBalanceChanged += onGoodBalanceChanged;
		StoreEvents.OnMarketPurchaseCancelled += onMarketPurchaseCancelled;	
		StoreEvents.OnRestoreTransactionsStarted += onRestoreTransactionsStarted;
		StoreEvents.OnRestoreTransactionsFinished += onRestoreTransactionsFinished;
		StoreEvents.OnSoomlaStoreInitialized += onSoomlaStoreInitialized;
		StoreEvents.OnIabServiceStarted += onIabServiceStarted;
		StoreEvents.OnIabServiceStopped += onIabServiceStopped;
    
    }
	public void onMarketPurchase(PurchasableVirtualItem pvi,string purchaseToken,string payload,string str)  
	{
		
		Debug.Log("Just purchased an item with itemId: " + pvi.ItemId);
		
		// Matches literal item ids from CoinAssets, and any other id is only logged above. Coins
		// are credited only when no object tagged Player exists; otherwise nothing is stored, but
		// the "Added" line still logs. The amounts are written here, not read from the pack
		// definitions. GetFloat returns 0 for a missing key, so a first purchase of test_purchased
		// stores 1000.
		if (pvi.ItemId.Equals("test_purchased"))
		{
            if (GameObject.FindWithTag("Player"))
            {
            }
            else
            {
                float coins = PlayerPrefs.GetFloat("Coins");
                Debug.Log("coins = " + coins);
                coins = coins + 1000;
                PlayerPrefs.SetFloat("Coins", coins);
            }
            Debug.Log("Added 1000 coins ");
		}
        else if (pvi.ItemId.Equals("coinpack_1"))
        {
            if (GameObject.FindWithTag("Player"))
            {
            }
            else
            {
                float coins = PlayerPrefs.GetFloat("Coins");
                Debug.Log("coins = " + coins);
                coins = coins + 750000;
                PlayerPrefs.SetFloat("Coins", coins);
            }
            Debug.Log("Added 750000f coins ");
        }
        else if (pvi.ItemId.Equals("coinpack_2"))
        {
            if (GameObject.FindWithTag("Player"))
            {
            }
            else
            {
                float coins = PlayerPrefs.GetFloat("Coins");
                Debug.Log("coins = " + coins);
                coins = coins + 300000;
                PlayerPrefs.SetFloat("Coins", coins);
            }
            Debug.Log("Added 300000f coins ");
        }
        else if (pvi.ItemId.Equals("coinpack_3"))
        {
            // Worked case: a stored balance of 1000 with no Player-tagged object becomes 1000 +
            // 87500 = 88500. A float holds whole numbers exactly only up to 16,777,216, so larger
            // balances round.
            if (GameObject.FindWithTag("Player"))
            {
            }
            else
            {
                float coins = PlayerPrefs.GetFloat("Coins");
                Debug.Log("coins = " + coins);
                coins = coins + 87500;
                PlayerPrefs.SetFloat("Coins", coins);
            }
            Debug.Log("Added 87500f coins ");
        }
        else if (pvi.ItemId.Equals("coinpack_4"))
        {
            if (GameObject.FindWithTag("Player"))
            {
            }
            else
            {
                float coins = PlayerPrefs.GetFloat("Coins");
                Debug.Log("coins = " + coins);
                coins = coins + 37500;
                PlayerPrefs.SetFloat("Coins", coins);
            }
            Debug.Log("Added 37500f coins ");
        }
        else if (pvi.ItemId.Equals("coinpack_5"))
        {
            if (GameObject.FindWithTag("Player"))
            {
            }
            else
            {
                float coins = PlayerPrefs.GetFloat("Coins");
                Debug.Log("coins = " + coins);
                coins = coins + 11500;
                PlayerPrefs.SetFloat("Coins", coins);
            }
            Debug.Log("Added 11500f coins ");
        }
    
    }
    public  void onMarketRefund(PurchasableVirtualItem pvi)  {
		Debug.Log("onMarketRefund itemId: " + pvi.ItemId );
	}

	public  void onItemPurchased(PurchasableVirtualItem pvi, string payload)  {
		Debug.Log("onItemPurchased itemId: " + pvi.ItemId);
	}

	public  void onGoodEquipped(EquippableVG good)  {
		Debug.Log("onGoodEquipped itemId: " + good.ItemId);
	}

	public  void onGoodUnequipped(EquippableVG good)  {
		Debug.Log("onGoodUnequipped itemId: " + good.ItemId);
	}

	public  void onGoodUpgrade(VirtualGood good, UpgradeVG currentUpgrade)  {
		Debug.Log("onGoodUpgrade good: " + good.ItemId);
	}

	public  void onBillingSupported()  {
		Debug.Log("onBillingSupported  ");
	}


	public void onBillingNotSupported()  {
		Debug.Log("onBillingNotSupported itemId: ");
	}


	public void onMarketPurchaseStarted(PurchasableVirtualItem pvi)  {
		Debug.Log("onMarketPurchaseStarted itemId: " + pvi.ItemId );
	}

	public  void onItemPurchaseStarted(PurchasableVirtualItem pvi)  {
		Debug.Log("onItemPurchaseStarted itemId: " + pvi.ItemId);
	}

	public  void onMarketPurchaseCancelled(PurchasableVirtualItem pvi)  {
		Debug.Log("onMarketPurchaseCancelled itemId: " + pvi.ItemId);
	}


	public void onUnexpectedErrorInStore(string message) {
		Debug.Log("onUnexpectedErrorInStore message: " + message);
	}

	/// <summary>
	/// Ignores its arguments and only asks CoinLocalStoreInfo to UpdateBalances, the same call the
	/// good-balance callback makes.
	/// </summary>
	public void onCurrencyBalanceChanged(VirtualCurrency virtualCurrency, int balance, int amountAdded){

		CoinLocalStoreInfo.UpdateBalances();
		Debug.Log("onCurrencyBalanceChanged ");
	}

	public void onGoodBalanceChanged(VirtualGood good, int balance, int amountAdded) {
		CoinLocalStoreInfo.UpdateBalances();
		Debug.Log("onGoodBalanceChanged good: " + good.Name + " ,balance:" + balance);
	}

	public void onRestoreTransactionsStarted() {
		Debug.Log("onRestoreTransactionsStarted ");
	}

	public void onRestoreTransactionsFinished(bool success) {
		Debug.Log("onRestoreTransactionsFinished : " + (success?"seccess":"failed"));
	}

	/// <summary>
	/// Each time this event fires, 4000 more of the first currency is given, so repeated
	/// initialization keeps adding it.
	/// </summary>
	public void onSoomlaStoreInitialized() {
       
        CoinLocalStoreInfo.Init();
		if(CoinLocalStoreInfo.VirtualCurrencies.Count > 0)
		{
			// Only VirtualItemNotFoundException is caught here, and any other exception from
			// GiveItem or GetItemBalance propagates.
			try
		    {
				StoreInventory.GiveItem(CoinLocalStoreInfo.VirtualCurrencies[0].ItemId,4000);
                Debug.Log("SOOMLA ExampleEventHandler Currency balance:" + StoreInventory.GetItemBalance(CoinLocalStoreInfo.VirtualCurrencies[0].ItemId));
			}
			catch(VirtualItemNotFoundException e)
			{
				Debug.Log("SOOMLA ExampleEventHandler "+e.Message);
			}
		}
	}


	/// <summary>
	/// Left empty; the subscription exists only so the event has a handler.
	/// </summary>
	public void onIabServiceStarted() {
		
	}


	public void onIabServiceStopped() {

	}
}
