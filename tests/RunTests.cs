// The jobs of a run: boot, tap to play, the tutorial, stunts, crashes, rewinds, the screenshot, coins, easter eggs.
using System.IO;
using System.Linq;
using Holoville.HOTween;
using UnityEngine;
using Xunit;

public class RunTests
{
    [Fact]
    public void BootSetsFirstRunDefaultsAndALaterStartKeepsWhatWasSaved()
    {
        // The first start takes its language from the locale and sets up the default unlocks, with
        // Mac riding Purple Agile.
        Session.Start("fr_FR.UTF-8");
        Assert.Equal("Gameplay", Engine.LoadedLevel);
        Assert.Equal("fr-FR", GameConstant.CurrentLanguage);
        Assert.True(GameConstant.IsSoundEnabled);
        Assert.Contains(Splash.UnlockedCharacters, c => c.name == "Mac");
        Assert.Contains(Splash.LockedSimpleCharacters, c => c.name == "Hooper");
        Assert.Contains(Splash.LockedSpecialCharacters, c => c.name == "Skatan");
        Assert.Equal(new[] { "Purple Agile", "Jolly Charm", "Random" }, Splash.UnlockedSkateboards.Select(b => b.name));
        // The coin pack product must be known to the purchase manager's inventory right after
        // boot.
        Assert.NotNull(AndroidInAppPurchaseManager.instance.inventory.GetProductDetails("com.peltavia.skatelander.coinpack1"));
        Assert.Equal("Mac", Session.Player.Character.name);
        Assert.Equal("Purple Agile", Session.Player.Skateboard.name);

        Session.Do("press Player LetsDoStunt", "wait 1", "hit Barriers", "wait 1.5");
        // The restart uses a German locale, yet the language stays fr-FR: a saved language wins
        // over the system locale, and the one run and its 3 coins are kept as well.
        Session.Restart("de_DE.UTF-8");
        Assert.Equal(1, GameConstant.GameplayCount);
        Assert.Equal("fr-FR", GameConstant.CurrentLanguage);
        Assert.Equal(3, GameConstant.TotalCoins);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void TapToPlayStartsARunOnAnEndlessRoad()
    {
        Session.Veteran();
        GameObject base1 = Session.Find("Base1");
        Session.Do("press HUD TapToPlay", "wait 20");
        Assert.True(Gameplay.IsGameStarted);
        // Twenty seconds of play at about 10 points a second give close to 200, and the range 195
        // to 201 allows some timing slack.
        Assert.InRange(HUD2.Score, 195, 201);
        Assert.Equal(HUD2.Score.ToString(), Session.Text("HUD/ScoreText"));
        // The road tile must still lie between 0 and 40 after twenty seconds of running, and it
        // must carry at least one active object set.
        Assert.InRange(base1.transform.position.x, 0f, 40f);
        Assert.Contains(base1.GetComponent<Base>().ObjectSets, set => set.activeSelf);
        Assert.True(Session.Find<AudioSource>("SoundManager/Music").isPlaying);
        // The music clip is MacBG for the default character, Mac.
        Assert.Equal("MacBG", Session.Find<AudioSource>("SoundManager/Music").clip.name);
    }

    [Fact]
    public void TheFirstTapOfTheFirstRunDoesTheFlatJumpAndEndsTheTutorial()
    {
        Session.Start();
        // Session.Start leaves the tutorial open; the first tap must do Flat Jump and close it,
        // and the menu must be hidden.
        Assert.False(GameConstant.IsTutOver);
        Session.Do("press Player LetsDoStunt");
        Assert.Equal("Flat Jump", Session.Text("Player/StuntNameText"));
        Assert.True(GameConstant.IsTutOver);
        Assert.True(Gameplay.IsGameStarted);
        Assert.False(Session.Shown("HUD/Menu"));
    }

    [Fact]
    public void AStuntShowsItsNameIgnoresBarriersAndEndsWithThreeCoins()
    {
        Session.Veteran();
        Session.Do("press HUD TapToPlay", "press Player LetsDoStunt");
        // Without a chosen pack, only the three base stunts can come up.
        Assert.Contains(Session.Text("Player/StuntNameText"), new[] { "Flat Jump", "Silly Nollie", "Hop Shuv" });
        Assert.True(Player.IsPerformingStunt);
        // The pause button is hidden while a stunt runs and comes back once it ends.
        Assert.False(Session.Shown("HUD/PauseButton"));
        // A barrier hit during the stunt does not end the run.
        Session.Do("hit Barriers");
        Assert.False(Player.IsGameOver);
        Session.Do("wait 1.5");
        // The stunt adds three coins to the three the test expects at the start, and the HUD pads
        // the total to three digits.
        Assert.Equal(6, GameConstant.TotalCoins);
        Assert.Equal("006", Session.Text("HUD/CoinsText"));
        Assert.True(Player.IsStuntReady);
        Assert.False(Player.IsPerformingStunt);
        Assert.Equal(1, Player.TotalStuntsPerformed);
        Assert.True(Session.Shown("HUD/PauseButton"));
    }

    [Fact]
    public void CrashesEndTheRunOnTheLoseScreen()
    {
        Session.Veteran();
        Session.Do("press HUD TapToPlay", "wait 3", "hit Ground", "wait 1.5");
        Assert.True(Session.Shown("LoseScreen"));
        Assert.False(Session.Shown("HUD/PauseButton"));
        // Three seconds at about 10 points a second give 30, which also becomes the high score.
        Assert.Equal("30", Session.Text("LoseScreen/ScoreText"));
        Assert.Equal("30", Session.Text("LoseScreen/HighScoreText"));
        Assert.Equal("CrashMain", Session.Find<AudioSource>("SoundManager/Effects").clip.name);
        Session.Do("wait 3");
        Assert.Equal(2, GameConstant.GameplayCount);

        // A crash after one second scores less, so the high score stays 30.
        Session.Do("press LoseScreen Retry", "press HUD TapToPlay", "wait 1", "hit Barriers", "wait 1.5");
        Assert.True(Session.Shown("LoseScreen"));
        Assert.Equal("30", Session.Text("LoseScreen/HighScoreText"));

        // Entering Water ends the run as well, with DrowningSound as the effect.
        Session.Do("press LoseScreen Retry", "press HUD TapToPlay", "wait 1", "enter Player Water", "wait 1.5");
        Assert.True(Player.IsGameOver);
        Assert.Equal("DrowningSound", Session.Find<AudioSource>("SoundManager/Effects").clip.name);
        Assert.True(Session.Shown("LoseScreen"));
    }

    [Fact]
    public void ARewindTakesTheCoinsAndTheRunGoesOnUntilTheCountdownRunsOut()
    {
        Session.Veteran();
        GameConstant.TotalCoins = 30;
        Session.Do("press HUD TapToPlay", "wait 1", "hit Barriers");
        Assert.True(Session.Shown("Player/RewindPopup"));
        Assert.Equal("10", Session.Text("Player/RewindCoinsText"));
        // The first rewind takes 10 of the 30 coins, and the run goes on with no lose screen.
        Session.Do("press Player RewindTime", "wait 1.1");
        Assert.Equal(20, GameConstant.TotalCoins);
        Assert.False(Player.IsGameOver);
        Assert.False(Session.Shown("LoseScreen"));

        // The second crash offers a rewind at 20; left unanswered for 5 seconds, the popup gives
        // way to the lose screen and no coins are taken.
        Session.Do("wait 3", "hit Barriers");
        Assert.Equal("20", Session.Text("Player/RewindCoinsText"));
        Session.Do("wait 5");
        Assert.False(Session.Shown("Player/RewindPopup"));
        Assert.True(Session.Shown("LoseScreen"));
        Assert.Equal(20, GameConstant.TotalCoins);
    }

    [Fact]
    public void TheEndOfARunTakesTheScreenshotToSaveAndShare()
    {
        Session.Veteran();
        Session.Do("press HUD TapToPlay", "wait 2", "hit Barriers", "wait 1.5");
        // The screenshot is already saved once the lose screen has had 1.5 seconds.
        Assert.True(Player.IsScreenShotSaved);
        Session.Do("press Player SaveScreenshot");
        byte[] png = File.ReadAllBytes(Path.Combine(Application.persistentDataPath, "Screenshot.png"));
        // 137, 80, 78 and 71 are the first four bytes of the PNG file signature.
        Assert.Equal(new byte[] { 137, 80, 78, 71 }, png.Take(4));
        string shared = Session.Do("press Player ShareButtonClicked", "wait 0.2");
        // Two seconds of play at about 10 points a second score 20.
        Assert.Contains("Skatelander: I Scored 20 with Mac in #Skatelander", shared);
    }

    [Fact]
    public void CoinsOnTheRoadAndDaringStuntsAreCollected()
    {
        Session.Veteran();
        Session.Do("press HUD TapToPlay", "wait 1");
        // The first coin is kept so that its removal can be checked: a destroyed Unity object
        // compares as false.
        GameObject coin = Engine.Objects.First(o => o.CompareTag("Coins"));
        Session.Do("enter Player Coins");
        Assert.False(coin);
        Assert.Equal(1, Player.TotalCoinsCollected);
        // One road coin adds one to the three the run starts with, shown padded as 004.
        Assert.Equal(4, GameConstant.TotalCoins);
        Assert.Equal("004", Session.Text("HUD/CoinsText"));
        // Leaving the Slider counts as a daring stunt, and the checks expect a total of 5 and a +2
        // popup.
        Session.Do("leave Player Slider");
        Assert.Equal(5, GameConstant.TotalCoins);
        Assert.Equal("+2", Session.Text("Player/StuntCoins"));
    }

    [Fact]
    public void EasterEggsAreWonOnTheRoadAndUnlockedOnTheLoseScreen()
    {
        Session.Veteran();
        // Surviving 40 seconds and then hitting the GarbageCan wins Fupanda, who joins the
        // unlocked characters at once.
        Session.Do("press HUD TapToPlay", "wait 40", "hit GarbageCan", "wait 1.5");
        Assert.Equal("Fupanda unlocked!", Session.Text("LoseScreen/UnlockedText"));
        Assert.True(GameConstant.GetBool("Fupanda"));
        Assert.Contains(Splash.UnlockedCharacters, c => c.name == "Fupanda");

        // A stunt off the Ramp that ends in Water wins Mad Pirskate.
        Session.Do("press LoseScreen Retry", "press HUD TapToPlay", "press Player LetsDoStunt", "leave Ramp Player", "enter Player Water", "wait 1.5");
        Assert.Equal("Mad Pirskate unlocked!", Session.Text("LoseScreen/UnlockedText"));

        // Touching the AngelHalo and then crashing into the Ground wins Angel.
        Session.Do("press LoseScreen Retry", "press HUD TapToPlay", "enter Player AngelHalo", "hit Ground", "wait 1.5");
        Assert.Equal("Angel unlocked!", Session.Text("LoseScreen/UnlockedText"));
        Assert.True(GameConstant.GetBool("Angel"));
    }
}
