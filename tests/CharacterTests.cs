// Every character prefab can be chosen and played: scenery, music, its look at the camera, its idle voice, its crash.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class CharacterTests
{
    [Fact]
    public void EveryCharacterCanBePlayed()
    {
        Session.Veteran();
        // The list adds two prefabs to the selectable characters, and each name's flag is set to
        // true before the restart so that every one of them is owned when the session reloads.
        List<GameObject> prefabs = Splash.AllCharacters.Concat(new[] { Splash.AlCashSpree, Splash.Vault }).ToList();
        foreach (GameObject c in prefabs) GameConstant.SetBool(c.name, true);
        Session.Restart();
        List<string> faults = new List<string>();
        foreach (GameObject prefab in prefabs)
        {
            string name = prefab.name;
            // These four names are picked in the XmasShop screen, and every other prefab is picked
            // in CharacterSelect.
            if (new[] { "Jolly Tree", "Reindeer", "Skater Santa", "Snow Bro" }.Contains(name))
                Session.Do("press HUD OpenXmasShop", "enter XmasShop " + name, "press XmasShop UseOrPurchase", "wait 1");
            else Session.Do("press HUD OpenCharacters", "enter CharacterSelect " + name, "press CharacterSelect UseOrPurchase", "wait 1");
            Gameplay gp = Session.Find<Gameplay>("Main Camera");
            AudioSource music = Session.Find<AudioSource>("SoundManager/Music"), voice = Session.Find<AudioSource>("SoundManager/Voice");
            HUD2 hud = Session.Find<HUD2>("HUD");
            // A character counts as chosen only if the saved name matches and the player's
            // character carries the prefab's first MonoBehaviour type; otherwise its other checks
            // are skipped.
            if (GameConstant.CurrentCharName != name || Session.Player.Character.GetComponent(prefab.GetComponent<MonoBehaviour>().GetType()) == null)
            { faults.Add(name + ": not chosen"); continue; }
            // White water together with a light intensity of exactly 1 is read as scenery that was
            // never applied.
            if (gp.WaterBaseMaterial.color.Equals(Color.white) && gp.L2RLight.intensity == 1f) faults.Add(name + ": no scenery set up");
            if (!music.isPlaying) faults.Add(name + ": no music");
            Session.Do("press HUD TapToPlay", "wait 10.1");
            bool looked = false;
            // Polling every half second up to 40 times gives the look at most 20 seconds to
            // schedule NextCharacterAnim.
            for (int i = 0; i < 40 && !looked; i++) { Session.Do("wait 0.5"); looked = hud.IsInvoking("NextCharacterAnim"); }
            if (!looked && !name.ToLower().Contains("bunny")) faults.Add(name + ": CharacterAnim never scheduled the next one");
            // Cancelling the next look and stopping the voice means the 26-second loop below only
            // sees a voice that starts afresh.
            hud.CancelInvoke("NextCharacterAnim");
            voice.Stop();
            bool idle = false;
            for (int i = 0; i < 130 && !idle; i++) { Session.Do("wait 0.2"); idle = voice.isPlaying; }
            if (!idle && looked && name != "My Phone" && name != "Screamer") faults.Add(name + ": no idle voice after the look");
            Session.Do("hit Barriers", "wait 0.5");
            if (voice.isPlaying && name != "Fighter Boar" && name != "Pitbull") faults.Add(name + ": voice goes on after the crash");
            Session.Do("wait 1", "press LoseScreen Retry");
        }
        // Faults are gathered instead of asserted at once, so one run reports every character that
        // fails.
        Assert.True(faults.Count == 0, string.Join("\n", faults));
        Assert.Empty(Engine.Errors);
    }
}
