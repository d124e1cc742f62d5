// The store, the character select and the Xmas shop: coins buy, the billing answers unpaid unless a test pays.
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests
{
    [Fact]
    public void TheStoreSellsSkateboardsAndStuntPacksForCoinsAndCoinPacksOnlyWhenPaid()
    {
        Session.Veteran();
        // With 340 coins the trace is 340 − 25 = 315 after the skateboard, and 315 → 15 after the
        // stunt pack.
        GameConstant.TotalCoins = 340;
        Session.Do("press HUD OpenStore", "press Store OpenSkateboardsTab", "enter Store Aqua Breeze");
        Assert.Equal("25", Session.Text("Store/PurchaseValue"));
        // The first press buys the board; pressing again on the same item equips it.
        Session.Do("press Store UseOrPurchase", "wait 2");
        Assert.Equal(315, GameConstant.TotalCoins);
        Assert.True(GameConstant.GetBool("Aqua Breeze"));
        Session.Do("press Store UseOrPurchase", "wait 1");
        Assert.Equal("Aqua Breeze", Session.Player.Skateboard.name);

        Session.Do("press HUD OpenStore", "press Store OpenSkateboardsTab", "enter Store Futureboard", "press Store UseOrPurchase");
        // Futureboard costs more than the 315 coins left, so nothing is bought.
        Assert.Equal("Not enough coins", Session.Text("Store/BottomDialogText"));
        Assert.False(GameConstant.GetBool("Futureboard"));

        // Across both presses the coins drop from 315 to 15, and pack 1 ends bought, current, and
        // labelled "Selected".
        Session.Do("press Store OpenStuntsTab", "press Store BuyStuntPack1", "press Store BuyStuntPack1");
        Assert.True(GameConstant.StuntPack1Purchased);
        Assert.Equal(15, GameConstant.TotalCoins);
        Assert.Equal("1", GameConstant.CurrentStuntPack);
        Assert.Equal("Selected", Session.Text("Store/TextsStuntPrice0"));

        // Unpaid billing fails and leaves the coins alone; Session.Pay arms only the next purchase
        // of that product id, giving 15 + 100 = 115 with the on-screen total refreshed.
        Session.Do("press Store PurchaseDealPack1");
        Assert.Equal("Purchase failed", Session.Text("Store/BottomDialogText"));
        Assert.Equal(15, GameConstant.TotalCoins);
        Session.Pay("coinpack1");
        Session.Do("press Store PurchaseDealPack1");
        Assert.Equal(115, GameConstant.TotalCoins);
        Assert.Equal("115", Session.Text("Store/TotalCoinsText"));
        // Errors is cleared on each boot, so this covers everything since Veteran started the
        // game.
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void ALockedCharacterIsBoughtOnlyWhenPaidAndAnUnlockedOneIsPlayed()
    {
        Session.Veteran();
        Session.Do("press HUD OpenCharacters", "enter CharacterSelect Hooper");
        // A locked character's price text keeps its leading space: " 0".
        Assert.Equal(" 0", Session.Text("CharacterSelect/PurchaseValue"));
        Session.Do("press CharacterSelect UseOrPurchase");
        Assert.Equal("Purchase failed", Session.Text("CharacterSelect/BottomText"));
        Assert.False(GameConstant.GetBool("Hooper"));

        Session.Pay("hooper");
        // The paid purchase both unlocks Hooper and makes him current, so the button turns to
        // "Use" and a further press plays him.
        Session.Do("press CharacterSelect UseOrPurchase");
        Assert.True(GameConstant.GetBool("Hooper"));
        Assert.Equal("Hooper", GameConstant.CurrentCharName);
        Assert.Equal("Use", Session.Text("CharacterSelect/PurchaseValue"));
        Session.Do("press CharacterSelect UseOrPurchase", "wait 1");
        Assert.Equal("Hooper", Session.Player.Character.name);

        Session.Do("press HUD OpenCharacters", "enter CharacterSelect Random", "press CharacterSelect UseOrPurchase", "wait 1");
        Assert.True(GameConstant.IsRandomCharacterSelected);
        // The random pick may be either of the two unlocked characters, even with the fixed seed.
        Assert.Contains(Session.Player.Character.name, new[] { "Mac", "Hooper" });
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void EveryItemOfTheCharacterStripShowsItsPriceOrUse()
    {
        Session.Veteran();
        Session.Do("press HUD OpenCharacters", "wait 0.1");
        // The child names are copied with ToList before entering each one; Vault shows its price
        // in its own text, and Locked expects an empty label.
        foreach (string name in Session.Find("CharacterSelect/Characters").transform.Cast<Transform>().Select(t => t.name).ToList())
        {
            Session.Do("enter CharacterSelect " + name);
            string price = Session.Text(name == "Vault" ? "CharacterSelect/VaultPriceText" : "CharacterSelect/PurchaseValue");
            // Prefixing the name on both sides makes a failure message show which item was wrong.
            Assert.Equal(name + (name == "Locked" ? "" : GameConstant.GetBool(name) ? "Use" : " 0"), name + price);
        }
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void EachShopsSelectorHoldsAnItemWhenTheScreenShows()
    {
        Session.Veteran();
        // Pressing UseOrPurchase without entering an item uses whatever the selector already
        // holds: Purple Agile, Mac, and Jolly Charm.
        Session.Do("press HUD OpenStore", "press Store OpenSkateboardsTab", "press Store UseOrPurchase", "wait 1");
        Assert.Equal("Purple Agile", Session.Player.Skateboard.name);
        Session.Do("press HUD OpenCharacters", "press CharacterSelect UseOrPurchase", "wait 1");
        Assert.Equal("Mac", Session.Player.Character.name);
        Session.Do("press HUD OpenXmasShop", "press XmasShop UseOrPurchase", "wait 1");
        Assert.Equal("Jolly Charm", Session.Player.Skateboard.name);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void TheXmasShopSellsItsSkateboardForCoinsAndItsCharactersWhenPaid()
    {
        Session.Veteran();
        GameConstant.TotalCoins = 250;
        Session.Do("press HUD OpenXmasShop", "enter XmasShop Monster Bolt");
        // The price text is space-padded; 250 − 200 leaves 50 coins.
        Assert.Equal("   200", Session.Text("XmasShop/PurchaseValue"));
        Session.Do("press XmasShop UseOrPurchase");
        Assert.Equal(50, GameConstant.TotalCoins);
        Assert.True(GameConstant.GetBool("Monster Bolt"));
        Session.Do("press XmasShop UseOrPurchase", "wait 1");
        Assert.Equal("Monster Bolt", Session.Player.Skateboard.name);

        Session.Do("press HUD OpenXmasShop", "enter XmasShop Snow Bro", "press XmasShop UseOrPurchase");
        Assert.Equal("Purchase failed", Session.Text("XmasShop/BottomText"));
        Session.Pay("snowbro");
        Session.Do("press XmasShop UseOrPurchase");
        Assert.True(GameConstant.GetBool("Snow Bro"));
        Assert.Equal("Snow Bro", GameConstant.CurrentCharName);
        // A paid Xmas character becomes current and is also added to Splash.UnlockedCharacters.
        Assert.Contains(Splash.UnlockedCharacters, c => c.name == "Snow Bro");
    }
}
