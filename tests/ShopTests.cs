/*
 * Tests the Lobby hero picker and the coin shop: scripted taps and presses drive the pickers and
 * buy buttons, and purchase events are raised straight through StoreEvents to check coins, money
 * and the no-ads record.
 */
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class ShopTests : Play
{
    [Fact]
    public void HeroPickerWrapsBuysAndPlaysTheChosenHero()
    {
        Open("Lobby");
        Do("wait 0");
        Assert.Contains("[PLAY]", Engine.shown);
        // Stepping left wraps to HEROS[12], priced 100, and two steps right go on to HEROS[1],
        // leaving a single animated preview.
        Do("tap 0.1 0.55", "wait 0");
        Assert.True(Logged("Loading .. " + char_shop.HEROS[12]));
        Assert.Contains("[100]", Engine.shown);
        Do("tap 0.9 0.55", "tap 0.9 0.55", "wait 0");
        Assert.True(Logged("Loading .. " + char_shop.HEROS[1]));
        Assert.Single(Engine.objects, o => o.GetComponent<Animator>() != null);

        // With no money the buy tap shows no money; with 150 it takes the price of 100, leaving
        // 50, and the button turns to PLAY.
        Do("tap 0.5 0.85");
        Assert.NotNull(Find("no money"));
        Assert.Equal(0, PlayerPrefs.GetInt("MYMONEY"));

        PlayerPrefs.SetInt("MYMONEY", 150);
        Do("tap 0.5 0.85", "wait 0");
        Assert.Equal(50, PlayerPrefs.GetInt("MYMONEY"));
        Assert.Equal("x50", Text("money"));
        Assert.Contains("[PLAY]", Engine.shown);

        // Playing loads Gameplay with PLAYCHAR 1 and the hero clone parented under the ball.
        Do("tap 0.5 0.85", "wait 0");
        Assert.Equal("Gameplay", Engine.scene);
        Assert.Equal(1, PlayerPrefs.GetInt("PLAYCHAR"));
        GameObject hero = Find("Ball").GetComponent<Ball>().hero;
        Assert.Equal("ZombieGorilla_prefrab(Clone)", hero.name);
        Assert.Equal(Find("Ball").transform, hero.transform.parent);
    }

    [Fact]
    public void CoinShopStartsTheStoreAndTheMarketAnswersUnpaid()
    {
        Open("CoinShop");
        Do("wait 0");
        Assert.True(Logged("store: initialized"));
        int coins = StoreInventory.GetItemBalance(CoinAssets.COIN_CURRENCY_ITEM_ID);
        Assert.True(Logged("Currency balance:" + coins));
        Assert.Equal(coins, CoinLocalStoreInfo.Balances[CoinAssets.COIN_CURRENCY_ITEM_ID]);
        // The starting coin balance is a multiple of 4000, and each of the five packs is started
        // and then cancelled, so no Coins are credited.
        Assert.Equal(0, coins % 4000);
        for (int i = 1; i <= 5; i++)
        {
            Do("press Buy" + i);
            Assert.True(Logged("onMarketPurchaseStarted itemId: coinpack_" + i));
            Assert.True(Logged("onMarketPurchaseCancelled itemId: coinpack_" + i));
        }
        Assert.Equal(0, PlayerPrefs.GetFloat("Coins"));
        // Both the Back button and Escape return to the Lobby.
        Do("press Back");
        Assert.Equal("Lobby", Engine.scene);
        Do("load CoinShop", "key Escape");
        Assert.Equal("Lobby", Engine.scene);
    }

    [Theory]
    [InlineData("test_purchased", 1000)]
    [InlineData("coinpack_1", 750000)]
    [InlineData("coinpack_2", 300000)]
    [InlineData("coinpack_3", 87500)]
    [InlineData("coinpack_4", 37500)]
    [InlineData("coinpack_5", 11500)]
    public void PaidPurchaseCreditsCoinsUnlessAPlayerIsInTheScene(string itemId, float amount)
    {
        Open("CoinShop");
        Do("wait 0");
        VirtualCurrencyPack pack = new CoinAssets().GetCurrencyPacks().First(p => p.ItemId == itemId);
        StoreEvents.OnMarketPurchase(pack, "token", "payload", "");
        Assert.Equal(amount, PlayerPrefs.GetFloat("Coins"));
        // Once an object tagged Player exists, the same purchase adds nothing more.
        new GameObject("player").tag = "Player";
        StoreEvents.OnMarketPurchase(pack, "token", "payload", "");
        Assert.Equal(amount, PlayerPrefs.GetFloat("Coins"));
    }

    [Fact]
    public void NoAdsPurchaseIsRecordedAndItsButtonClicks()
    {
        Open("Gameplay");
        Do("wait 0");
        // A no-ads purchase records 10 under noAds; its button then still clicks but does not
        // start the run.
        StoreEvents.OnMarketPurchase(CoinAssets.NO_ADDS_NONCONS, "token", "payload", "");
        Assert.Equal(10, PlayerPrefs.GetInt("noAds"));
        Do("tap 0.27 0.74", "wait 0");
        Assert.True(Logged("sound: button"));
        Assert.Equal(1, Ball.Phase);
    }
}
