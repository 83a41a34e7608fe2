/*
 * Runs the coin store screen. On start it creates one shared CoinStoreEventHandler and initializes
 * the SOOMLA store with the CoinAssets catalogue. Buy1 to Buy5 each ask SOOMLA to buy one coin
 * pack by its item id, and the handler's event callbacks do the crediting later. Escape or Back
 * loads the Lobby scene.
 */
using UnityEngine;

public class BuyCoin : MonoBehaviour
{
    /// <summary>
    /// Static, so it outlives scene reloads. The handler subscribes to StoreEvents in its
    /// constructor, so a second instance would attach every callback again and each event would be
    /// handled twice.
    /// </summary>
    private static CoinStoreEventHandler handler;
    void Start()
    {
        if (handler == null)
            handler = new CoinStoreEventHandler();
        // Runs on every Start of this behaviour, so each visit to the scene initializes the store
        // again with a new CoinAssets.
        Soomla.Store.SoomlaStore.Initialize(new CoinAssets());
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("Lobby");
        }
    }
    void OnDestroy()
    {
        print("OnDestroy");
    }
    public void Buy1()
    {
        try
        {

            // BuyItem only starts the purchase, and its outcome arrives through StoreEvents. Any
            // exception is logged and swallowed, so the print below runs whether or not the
            // request went through.
            Soomla.Store.StoreInventory.BuyItem(CoinAssets.COIN_PACK_1.ItemId);
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.Log("SOOMLA error: " + e.Message + e.StackTrace);
        }
        print("buying coinpack 1");
    }
    public void Buy2()
    {
        try
        {

            Soomla.Store.StoreInventory.BuyItem(CoinAssets.COIN_PACK_2.ItemId);
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.Log("SOOMLA error: " + e.Message + e.StackTrace);
        }
        print("buying coinpack 2");
    }
    public void Buy3()
    {
        try
        {

            Soomla.Store.StoreInventory.BuyItem(CoinAssets.COIN_PACK_3.ItemId);
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.Log("SOOMLA error: " + e.Message + e.StackTrace);
        }
        print("buying coinpack 3");
    }
    public void Buy4()
    {
        try
        {

            Soomla.Store.StoreInventory.BuyItem(CoinAssets.COIN_PACK_4.ItemId);
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.Log("SOOMLA error: " + e.Message + e.StackTrace);
        }
        print("buying coinpack 4");
    }
    public void Buy5()
    {
        try
        {

            Soomla.Store.StoreInventory.BuyItem(CoinAssets.COIN_PACK_5.ItemId);
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.Log("SOOMLA error: " + e.Message + e.StackTrace);
        }
        print("buying coinpack 5");
    }
    public void Back()
    {
        Application.LoadLevel("Lobby");
    }
}
