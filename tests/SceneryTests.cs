// The texts, the scenery and props of the road, and the HUD's own controls.
using System.Linq;
using Holoville.HOTween;
using UnityEngine;
using Xunit;

public class SceneryTests
{
    [Fact]
    public void TheHudLabelsComeFromTheEnglishTexts()
    {
        // Starts with no saved data but a French LANG, so the English strings asserted below show
        // the labels do not follow the locale.
        Session.Start("fr_FR.UTF-8");
        Assert.Equal("Tap to play", Session.Text("Menu/Text_TapToPlay"));
        Assert.Equal("Good Deal", Session.Text("Menu/Text_GoodDeal"));
        Assert.Equal("Top Score", Session.Text("Menu/Text_TopHighScoreText"));
        // One lost run followed by Retry is enough to switch the same label from "Top Score" to
        // "High Score".
        Session.Do("press Player LetsDoStunt", "wait 2", "hit Barriers", "wait 1.5", "press LoseScreen Retry", "wait 0.1");
        Assert.Equal("High Score", Session.Text("Menu/Text_TopHighScoreText"));
    }

    [Fact]
    public void ThePropsMoveOnTheirOwn()
    {
        Session.Veteran();
        Transform boat = Session.Find("Boat").transform, bird = Session.Find("Bird").transform;
        Transform man = Session.Find("Manhole/ManFromHole").transform, gate = Session.Find("TollGate/Gate").transform;
        Transform oldMan = Session.Find("OldMan").transform;
        // With the default character no Penguin exists; the Skaty Feet run in
        // TheSceneryLoopsAlongTheRoad is where it appears.
        Assert.DoesNotContain(Engine.Objects, o => o.name == "Penguin");

        // Do returns the captured console output, so Empty means entering the toll gate printed
        // nothing.
        Assert.Empty(Session.Do("enter TollGate Player"));
        // The bird is entered twice, three seconds apart, and afterwards must have flown to
        // negative x without an effect sound while its animation plays.
        Session.Do("enter Bird Player", "wait 3", "enter Bird Player");
        Assert.True(bird.position.x < 0);
        Assert.False(Session.Find<AudioSource>("SoundManager/Effects").isPlaying);
        Assert.True(Session.Find<tk2dSpriteAnimator>("Bird/BirdAnimation").Playing);
        float manHighest = 0;
        // The man's rise is brief, so his local y is sampled every 0.1 s for 4 s and only the peak
        // is kept, which must reach 0.15.
        for (int i = 0; i < 40; i++) { Session.Do("wait 0.1"); manHighest = System.Math.Max(manHighest, man.localPosition.y); }
        Session.Do("wait 0.5");
        // By 4.5 s after the second entering, the bird is back at x = 6 showing sprite Bird_1.
        Assert.Equal(6f, bird.position.x, 3);
        Assert.Equal("Bird_1", Session.Find<tk2dSprite>("Bird/BirdSprite").spriteName);
        Assert.Equal(0.15f, manHighest, 3);
        Assert.Equal(90f, gate.localRotation.eulerAngles.x, 1);
        Assert.Equal(-1.05f, oldMan.localPosition.z, 3);
        Assert.Equal(180f, oldMan.localRotation.eulerAngles.y, 1);
        // This polls in 0.1 s steps for at most 6 s and stops as soon as the man is back down at y
        // = 0.
        for (int i = 0; i < 60 && man.localPosition.y > 0; i++) Session.Do("wait 0.1");
        Assert.Equal(0f, man.localPosition.y, 3);
        // A third entering still sends the bird off its resting x of 6.
        Session.Do("enter Bird Player", "wait 1");
        Assert.True(bird.position.x < 6f);
        Manhole hole = man.parent.GetComponent<Manhole>();
        // After its object is deactivated, the manhole must have neither ManOut nor ManIn still
        // pending.
        hole.gameObject.SetActive(false);
        Assert.False(hole.IsInvoking("ManOut") || hole.IsInvoking("ManIn"));

        // Over 120 half-second steps (60 s), forth counts steps where the boat's x grew and turns
        // counts steps where it shrank, so the boat must mostly go forward but move back at least
        // twice.
        int forth = 0, turns = 0;
        for (int i = 0; i < 120; i++)
        {
            float x = boat.position.x;
            Session.Do("wait 0.5");
            if (boat.position.x > x) forth++;
            if (boat.position.x < x) turns++;
        }
        Assert.True(forth > 60);
        Assert.True(turns >= 2);
    }

    [Fact]
    public void TheCharacterSetsUpTheSceneryOfItsFirstRun()
    {
        Session.Veteran();
        // Each tuple pairs a character with whether a Bird must exist after rebooting on the same
        // data folder with that character unlocked and current.
        foreach (var (name, bird) in new[] { ("Jolly Tree", true), ("Kingpino", false), ("Mac", true) })
        {
            GameConstant.SetBool(name, true);
            GameConstant.CurrentCharName = name;
            Session.Restart();
            Assert.Equal(bird, Engine.Objects.Any(o => o.name == "Bird"));
            if (name == "Jolly Tree")
            {
                Assert.True(Session.Shown("Base1/XmasTrees"));
                Assert.Equal("Elf", Session.Find<MeshFilter>("Manhole/ManFromHole").mesh.name);
            }
        }
        GameConstant.SetBool("Fupanda", true);
        GameConstant.CurrentCharName = "Fupanda";
        Session.Restart();
        // The DragonBoat mesh is checked only after 2.1 s of play.
        Session.Do("wait 2.1");
        Assert.Equal("DragonBoat", Session.Find<MeshFilter>("Boat").mesh.name);
    }

    [Fact]
    public void TheSceneryLoopsAlongTheRoad()
    {
        Session.Veteran();
        Transform trees = Session.Find("Trees").transform, waves = Session.Find("Waves").transform, glacier = Session.Find("Glacier").transform;
        // One second after TapToPlay the three layers sit at their start offsets; four seconds
        // later the trees have moved to x = 2 and the glacier has risen only slightly.
        Session.Do("press HUD TapToPlay", "wait 1");
        Assert.Equal(0f, trees.position.x, 1);
        Assert.Equal(0.5f, waves.position.x, 1);
        Assert.Equal(1.5f, glacier.position.x, 1);
        Session.Do("wait 4");
        Assert.Equal(2f, trees.position.x, 1);
        Assert.InRange(glacier.position.y, 0.001f, 0.11f);

        GameConstant.SetBool("Skaty Feet", true);
        GameConstant.CurrentCharName = "Skaty Feet";
        Session.Restart();
        Transform penguin = Session.Find("Penguin").transform;
        Session.Do("wait 0.2");
        Vector3 away = penguin.position - Session.Player.Character.transform.position;
        // The penguin's forward axis (rotation applied to +z) points along the vector from the
        // character to the penguin, so it faces away from the player.
        Assert.True(Vector3.Dot(penguin.rotation * new Vector3(0, 0, 1), away) > 0);
    }

    [Fact]
    public void TheHudPausesSteersAndFadesAndTheSplashAndSceneryShowTheirModels()
    {
        Session.Veteran();
        Assert.False(Session.Shown("HUD/PauseButton"));
        // Pausing and resuming on the menu must not leave the pause screen open or start the
        // player's sound.
        Session.Do("press HUD PauseGame", "press HUD ResumeGame", "wait 0.1");
        Assert.False(Session.Shown("HUD/PauseScreen"));
        Assert.False(Session.Player.PlayerAudSrc.isPlaying);
        Session.Do("press HUD TapToPlay", "wait 1");
        Assert.True(Session.Shown("HUD/PauseButton"));
        Session.Do("press HUD PauseGame", "wait 1");
        Assert.Equal(0f, Time.timeScale);
        // The score is 10 after one second of play and only 19–21 after one more second past the
        // pause, so it does not grow while timeScale is 0.
        Assert.Equal(10, HUD2.Score);
        Assert.True(Session.Shown("HUD/PauseScreen"));
        Assert.False(Session.Player.PlayerAudSrc.isPlaying);
        Session.Do("press HUD ResumeGame", "wait 1");
        Assert.InRange(HUD2.Score, 19, 21);
        Assert.True(Session.Player.PlayerAudSrc.isPlaying);

        // Each malformed argument prints its usage line, "1,5" included; \r is stripped so the
        // text matches on either line ending, and the unchanged score shows nothing waited.
        Assert.Equal("wait SECONDS\ndrag DX\nwait SECONDS\n", Session.Do("wait x", "drag x", "wait 1,5").Replace("\r", ""));
        Assert.InRange(HUD2.Score, 19, 21);
        Session.Do("drag -10");
        for (int i = 0; i < 30; i++)
        {
            float y = Session.Player.transform.rotation.eulerAngles.y;
            // The yaw wraps at 360, so "within 45° of forward" is checked as below 45 or above
            // 315.
            Assert.True(y < 45 || y > 315, "turned to " + y);
            Session.Do("wait 0.02");
        }
        Assert.Equal(0.05f, Session.Player.transform.position.z, 3);
        Assert.Matches(@"Player at \(-?[\d.]+, -?[\d.]+, 0\.05\)", Session.Do("look"));
        Session.Do("hover PlayButton off", "wait 0.4");
        Assert.Equal(0f, Session.Find<tk2dSprite>("PlayButton/BlurImage").color.a, 2);
        Session.Do("hover PlayButton on", "wait 0.4");
        Assert.Equal(1f, Session.Find<tk2dSprite>("PlayButton/BlurImage").color.a, 2);

        SkinnedMeshRenderer merged = Session.Find<SkinnedMeshRenderer>("Buildings");
        // The building meshes are merged into one skinned mesh with 9 vertices in order and 3
        // bones, and a source renderer is disabled.
        Assert.Equal(9, merged.sharedMesh.vertices.Length);
        Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 }, merged.sharedMesh.triangles);
        Assert.Equal(3, merged.bones.Length);
        Assert.False(Session.Find<MeshRenderer>("Buildings/Building1").enabled);

        Engine.LoadScene("Splash");
        Engine.Frame();
        // After one frame of the Splash scene, the model shows CharactersModel[0], and 0.06 s
        // later it has turned.
        Assert.Equal(Splash.CharactersModel[0], Session.Find<MeshFilter>("Character/Model").mesh);
        Session.Do("wait 0.06");
        Assert.True(Session.Find("Character/Model").transform.localRotation.eulerAngles.y > 0);
    }
}
