// The rules the jobs rest on, a group a test.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests
{
    [Fact]
    public void EachStuntPackDoesItsOwnStunts()
    {
        // Each key is a value for CurrentStuntPack, and the empty key stands for no pack; pack 1
        // holds the three base stunts plus three more.
        var packs = new Dictionary<string, string[]>
        {
            [""] = new[] { "Flat Jump", "Silly Nollie", "Hop Shuv" },
            ["1"] = new[] { "Flat Jump", "Silly Nollie", "Hop Shuv", "Clever Kickflip", "Style Flip", "Cross Flip" },
            ["2"] = new[] { "Three 60", "Sweet Flip", "Tornado Flip", "Boneless Grab", "Windmill" },
            ["3"] = new[] { "Back Grab", "Reverse Ping pong", "Poormans Ollie", "Tik Tok", "Ping pong" },
            ["4"] = new[] { "Fake Fall", "Air Mop", "Disco Shake", "Back Shake", "Cross Shake" },
            ["5"] = new[] { "Triple Windmill", "Lock Pop Flip", "Clock Tick", "Slo Mo", "Show Off", "Wind Kiss", "Upside Down", "11 Hundred" },
        };
        Session.Veteran();
        Session.Do("press HUD TapToPlay");
        foreach (var pack in packs)
        {
            GameConstant.CurrentStuntPack = pack.Key;
            HashSet<string> done = new HashSet<string>();
            // Each pack gets sixty stunts, and each one waits up to 30 times 0.1 seconds (3
            // seconds) for the next stunt to be ready; the names go into a set, so repeats count
            // once.
            for (int i = 0; i < 60; i++)
            {
                Session.Do("press Player LetsDoStunt");
                done.Add(Stunts.StuntName);
                for (int w = 0; w < 30 && !Player.IsStuntReady; w++) Session.Do("wait 0.1");
            }
            // Sorting both sides compares them as sets: every listed stunt must appear, and no
            // stunt from another pack may.
            Assert.Equal(pack.Value.OrderBy(n => n), done.OrderBy(n => n));
        }
        // No stunt in any pack may end the run.
        Assert.False(Player.IsGameOver);
    }

    [Fact]
    public void RewindsCostTenTwentyFortyAtMostThreeTimesOnlyAfterTheFirstLoseScreenAndWithTheCoins()
    {
        Session.Start();
        GameConstant.TotalCoins = 100;
        // A fresh Session.Start has had no lose screen yet, so even with 100 coins the first crash
        // offers no rewind.
        Session.Do("press Player LetsDoStunt", "wait 1", "hit Barriers");
        Assert.False(Session.Shown("Player/RewindPopup"));

        Session.Veteran();
        // Nine coins is one below the cheapest rewind of 10, so no popup appears.
        GameConstant.TotalCoins = 9;
        Session.Do("press HUD TapToPlay", "wait 1", "hit Barriers");
        Assert.False(Session.Shown("Player/RewindPopup"));

        Session.Veteran();
        GameConstant.TotalCoins = 100;
        Session.Do("press HUD TapToPlay");
        // Starting from 100, the three rewinds leave 90, 70 and 30 coins, and each crash shows its
        // price before the button is pressed.
        foreach (int cost in new[] { 10, 20, 40 })
        {
            int coins = GameConstant.TotalCoins;
            Session.Do("wait 1", "hit Barriers");
            Assert.Equal(cost.ToString(), Session.Text("Player/RewindCoinsText"));
            Session.Do("press Player RewindTime", "wait 4.1");
            Assert.Equal(coins - cost, GameConstant.TotalCoins);
        }
        // A fourth crash gets no popup even with 30 coins left, and the lose screen follows.
        Session.Do("wait 1", "hit Barriers", "wait 1.5");
        Assert.False(Session.Shown("Player/RewindPopup"));
        Assert.True(Session.Shown("LoseScreen"));
    }

    [Fact]
    public void StuntPacksCostTheirPriceAreBoughtInOrderAndSelected()
    {
        Session.Veteran();
        GameConstant.TotalCoins = 100;
        // With 100 coins, pack 1 at 300 is refused.
        Session.Do("press HUD OpenStore", "press Store OpenStuntsTab", "press Store BuyStuntPack1");
        Assert.Equal("Not enough coins", Session.Text("Store/BottomDialogText"));
        GameConstant.TotalCoins = 2700;
        // Pack 3 is refused while pack 2 is still locked, and nothing is bought.
        Session.Do("press Store BuyStuntPack3");
        Assert.Equal("Unlock Stunt Pack 2 first", Session.Text("Store/BottomDialogText"));
        Assert.False(GameConstant.StuntPack3Purchased);
        // The prices of packs 1 to 5 add up to 2600, so the 2700 coins end at 100, which the check
        // below the loop confirms.
        int[] prices = { 300, 500, 500, 500, 800 };
        for (int pack = 1; pack <= 5; pack++)
        {
            int coins = GameConstant.TotalCoins;
            Session.Do("press Store BuyStuntPack" + pack);
            Assert.Equal(coins - prices[pack - 1], GameConstant.TotalCoins);
            Assert.Equal("Stunt Pack " + pack + " unlocked!", Session.Text("Store/BottomDialogText"));
        }
        // 29 is the count of distinct stunts: the 6 of pack 1, which include the 3 base ones, plus
        // 5, 5, 5 and 8.
        Assert.Equal("29/29", Session.Text("Store/TotalUnlockedStuntsText"));
        // Pressing the buy button of a pack that is already owned selects it and charges nothing.
        Session.Do("press Store BuyStuntPack3");
        Assert.Equal("3", GameConstant.CurrentStuntPack);
        Assert.Equal(100, GameConstant.TotalCoins);
        // Once pack 3 is chosen, the text at index 2 must read Selected and the one at index 0
        // must read Select.
        Assert.Equal("Selected", Session.Text("Store/TextsStuntPrice2"));
        Assert.Equal("Select", Session.Text("Store/TextsStuntPrice0"));
    }

    [Fact]
    public void SkateboardsCostByTheirPlaceOnTheStripAndTheFutureboardFiveHundred()
    {
        Session.Veteran();
        Session.Do("press HUD OpenStore", "press Store OpenSkateboardsTab");
        // A board's price text shows its cost, or Use for the board already owned.
        foreach (var (board, price) in new[] { ("Aqua Breeze", "25"), ("Monster Bolt", "50"), ("Futureboard", "500"), ("Purple Agile", "Use") })
        {
            Session.Do("enter Store " + board);
            Assert.Equal(price, Session.Text("Store/PurchaseValue"));
        }
    }

    [Fact]
    public void CharactersAreSoldUnderTheirSkus()
    {
        Session.Veteran();
        foreach (var (name, sku) in new[] { ("A_5_1", "a51"), ("Croc Hunter", "crochunter"), ("Al Cash Spree", "alcashspree1"), ("Lazy Cat", "lazycat1"), ("Aunt June", "auntjune"), ("Slicer Ninja", "slicerninja") })
        {
            // Each sku is paid before the character is picked, so the first press of UseOrPurchase
            // must both own and select it.
            Session.Pay(sku);
            Session.Do("press HUD OpenCharacters", "enter CharacterSelect " + name, "press CharacterSelect UseOrPurchase");
            Assert.True(GameConstant.GetBool(name), name);
            Assert.Equal(name, GameConstant.CurrentCharName);
            Session.Do("press CharacterSelect UseOrPurchase", "wait 1");
        }
        Assert.Equal(503, GameConstant.TotalCoins);
        Session.Do("press HUD OpenCharacters", "enter CharacterSelect A_5_1");
        // The shown name swaps the underscores of A_5_1 for hyphens.
        Assert.Equal("A-5-1", Session.Text("CharacterSelect/CharacterName"));
    }

    [Fact]
    public void HigherScoresLayOutHarderObstacleSets()
    {
        Session.Veteran();
        GameObject road = Session.Find("Base2");
        GameObject[] sets = road.GetComponent<Base>().ObjectSets;
        // Each pair is a score and how many object sets may be laid out at it: at 0 only sets 0
        // and 1, at 250 sets 0 to 7.
        foreach (var (score, count) in new[] { (0, 2), (60, 4), (150, 6), (250, 8) })
        {
            HUD2.Score = score;
            HashSet<int> laid = new HashSet<int>();
            for (int i = 0; i < 60; i++)
            {
                // Turning the road off and on again lays out a fresh choice of sets, and 60 rounds
                // gather every index that was used.
                road.SetActive(false);
                road.SetActive(true);
                laid.UnionWith(Enumerable.Range(0, sets.Length).Where(k => sets[k].activeSelf));
            }
            // The gathered indices must be exactly 0 to count minus one: higher-numbered sets
            // never appear below their score, and every allowed set does appear.
            Assert.Equal(Enumerable.Range(0, count), laid.OrderBy(k => k));
        }
    }

    [Fact]
    public void TheSystemLanguageChoosesTheTextsAndTheShareMessage()
    {
        // Each entry pairs a system locale with the language code it must select and the share
        // text, where {0} stands for the score.
        var languages = new[]
        {
            ("fr_FR", "fr-FR", "J'ai obtenu le score de {0} avec Mac dans #Skatelander."),
            ("de_DE", "de-DE", "Ich habe {0} Punkte mit Mac in #Skatelander erzielt."),
            ("it_IT", "it-IT", "Ho totalizzato {0} con Mac in #Skatelander."),
            ("ru_RU", "ru-RU", "Набрано {0} в ходе игры за Mac в #Skatelander."),
            ("zh_CN", "zh-CN", "我在 #Skatelander 中以 Mac 得到了 {0} 分。"),
            ("ja_JP", "ja-JP", "#Skatelanderの Mac で {0} 点獲得"),
            ("ko_KR", "ko", "#Skatelander에서 Mac (으)로 {0} 점을 기록했어요."),
            ("es_ES", "es-ES", "Hice {0} puntos con Mac en #Skatelander."),
            ("id_ID", "id-ID", "Saya meraih skor {0} dengan Mac di #Skatelander."),
            ("nl_NL", "nl-NL", "Ik heb een score van {0} gehaald met Mac in #Skatelander."),
            ("pt_BR", "pt-BR", "Eu fiz {0} pontos com Mac no #Skatelander."),
            ("pl_PL", "pl-PL", "Zdobyłem {0} z Mac w #Skatelander."),
            ("tr_TR", "tr-TR", "#Skatelander'da Mac ile {0} puan aldım."),
            ("sv_SE", "sv-SE", "Jag fick {0} med Mac i #Skatelander."),
            ("en_GB", "en-US", "I Scored {0} with Mac in #Skatelander"),
        };
        foreach (var (lang, code, share) in languages)
        {
            // The locale is passed with a .UTF-8 suffix, and two rows map unevenly: ko_KR selects
            // ko, and en_GB selects en-US.
            Session.Start(lang + ".UTF-8");
            Assert.Equal(code, GameConstant.CurrentLanguage);
            Session.Do("press Player LetsDoStunt", "wait 1", "hit Barriers", "wait 1.5");
            // Session.Do returns the text the steps produced, and that text must contain the
            // formatted share line.
            string shared = Session.Do("press Player ShareButtonClicked", "wait 0.2");
            Assert.Contains("Share: Skatelander: " + string.Format(share, HUD2.Score), shared);
        }
    }
}
