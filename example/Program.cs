// The console host of Skatelander: does Unity's part. It builds the scenes (Scenes.cs), starts "Splash",
// then turns each typed command into what Unity would deliver (a button's message, a contact, a touch,
// a key) and runs the frames. See README.md for the commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
    /// <summary>
    /// Names in this list are matched as tags by Other, so "hit Barriers" finds any shown object
    /// tagged Barriers; any other word is matched against object names.
    /// </summary>
    static readonly string[] Tags = { "Ground", "Barriers", "Crowd", "AngelHalo", "Slider", "Player", "Coins" };
    /// <summary>
    /// Strips whose selector item has already been reported. Selectors adds a strip the first time
    /// it finds it active and removes it once it is hidden or destroyed, so the item is reported
    /// again each time the strip shows.
    /// </summary>
    static readonly HashSet<Transform> shownStrips = new HashSet<Transform>();

    public static void Main()
    {
        Boot();
        string line;
        // ReadLine is tried first, so the loop stops at end of input as well as on "quit", the
        // only command for which Command returns false.
        while ((line = Console.ReadLine()) != null && Command(line)) { }
    }

    /// <summary>Starts the game as the player does: the Splash scene, played until Gameplay shows.</summary>
    public static void Boot()
    {
        // HUD2.PauseGame sets the time scale to 0; resetting it here keeps a Boot after a paused
        // run from starting with it still at 0.
        Time.timeScale = 1f;
        Scenes.Register();
        Engine.LoadScene("Splash");
        // Frames run while the loaded level is still Splash, capped at 50 so the loop ends even if
        // Splash never moves on; one more frame follows once the loop stops.
        for (int i = 0; i < 50 && Engine.LoadedLevel == "Splash"; i++) Engine.Frame();
        Engine.Frame();
    }

    /// <summary>Carries out one command; false on quit.</summary>
    public static bool Command(string line)
    {
        // Splitting with empties removed means runs of spaces yield no blank words; an empty line
        // or a first word starting with "#" is skipped and keeps the loop running.
        string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0 || w[0].StartsWith("#")) return true;
        string rest = string.Join(" ", w.Skip(1));
        switch (w[0])
        {
            case "quit": return false;
            case "wait":
                // "wait 2.5" runs Engine.Run(2.5f); a comma decimal such as "2,5" fails in the
                // invariant culture and prints the usage line instead.
                if (Number(rest, out float seconds)) Engine.Run(seconds); else Console.WriteLine("wait SECONDS");
                break;
            case "look": Look(); break;
            case "press":
                if (w.Length < 3) { Console.WriteLine("press OBJECT MESSAGE [ARG]"); break; }
                GameObject target = Shown(w[1]);
                if (target == null) break;
                // Everything after the message is rejoined and typed by Arg, so "press Store Buy
                // 3" sends the int 3; target and arg are captured and the send happens inside the
                // frame.
                if (w.Length > 3) { object arg = Arg(string.Join(" ", w.Skip(3))); Engine.Frame(() => target.SendMessage(w[2], arg)); }
                else Engine.Frame(() => target.SendMessage(w[2]));
                break;
            case "hit":
                GameObject other = Other(null, rest);
                // The other party is looked up across the whole scene; the contact reaches the
                // player only when that party is solid, and DontRequireReceiver avoids an error if
                // nothing handles it.
                if (Solid(other)) Engine.Frame(() => Scenes.PlayerObject.SendMessage("OnCollisionEnter", new Collision(other), SendMessageOptions.DontRequireReceiver));
                break;
            case "enter":
            case "leave":
                // The second word names the receiver and the rest the other party; with no second
                // word an empty name is passed, which Shown reports as not shown unless some
                // active object has an empty name.
                Trigger(w[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", w.Length > 1 ? w[1] : "", string.Join(" ", w.Skip(2)));
                break;
            case "drag":
                if (!Number(rest, out float dx)) { Console.WriteLine("drag DX"); break; }
                // The touch is queued before the frame so scripts can read it during that frame;
                // "drag -40" is a horizontal move of 40 to the left.
                Engine.Touches.Add(new Touch(new Vector2(dx, 0), TouchPhase.Moved));
                Engine.Frame();
                break;
            case "hover":
                GameObject hovered = w.Length > 2 ? Shown(w[1]) : null;
                // The w.Length > 2 check guarantees w[2] exists; "on" sends OnMouseEnter and any
                // other third word sends OnMouseExit.
                if (hovered != null) Engine.Frame(() => hovered.SendMessage(w[2] == "on" ? "OnMouseEnter" : "OnMouseExit"));
                break;
            case "key":
                // Only "escape" is understood; "key" with any other word still runs one frame with
                // no key down.
                if (rest == "escape") Engine.KeysDown.Add(KeyCode.Escape);
                Engine.Frame();
                break;
            default: Console.WriteLine("Unknown command: " + w[0]); break;
        }
        // Runs after every command except quit and skipped lines, so a shop opened by press or
        // wait has its centred strip item reported right away.
        Selectors();
        return true;
    }

    // A number in the invariant culture, with no thousands separators.
    static bool Number(string s, out float value)
    {
        // NumberStyles.Float accepts a sign, a decimal point, an exponent and surrounding white
        // space, but not thousands separators.
        return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    }

    // A contact reaches no object whose collider is disabled.
    static bool Solid(GameObject g)
    {
        // An object with no collider at all counts as solid, so contacts with it are still
        // delivered.
        return g.collider == null || g.collider.enabled;
    }

    // Physics reports the item lying under a shop's selector as soon as its strip shows, as 'enter' does.
    static void Selectors()
    {
        // A copy is iterated so the frames run inside the loop can change Scenes.Strips without
        // breaking the enumeration.
        foreach (Transform strip in Scenes.Strips.ToArray())
        {
            // The bool test on strip is false for a destroyed object; forgetting hidden strips
            // lets them be reported again when they next show.
            if (!strip || !strip.gameObject.activeInHierarchy) { shownStrips.Remove(strip); continue; }
            // Add returns false for a strip already reported while it stayed shown, so each
            // showing is reported once.
            if (!shownStrips.Add(strip)) continue;
            Engine.Frame(() =>
            {
                // An item is at the selector when its local x plus the strip's x is within 0.5 of
                // 0: with the strip at x -2, the item at local x 2 matches. Scenes places items at
                // least 1 apart, so at most one matches.
                Transform item = strip.Cast<Transform>().FirstOrDefault(t => Math.Abs(t.localPosition.x + strip.localPosition.x) < 0.5f);
                // The shop is the strip's parent and receives the item's collider as its
                // OnTriggerEnter; nothing is sent when no item is centred.
                if (item != null) strip.parent.gameObject.SendMessage("OnTriggerEnter", item.collider, SendMessageOptions.DontRequireReceiver);
            });
        }
    }

    /// <summary>
    /// Tried in order int, float, bool, then the raw text: "3" gives int 3, "0.5" float 0.5, "true"
    /// bool true and "red" the string.
    /// </summary>
    static object Arg(string s)
    {
        if (int.TryParse(s, out int i)) return i;
        if (float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) return f;
        if (bool.TryParse(s, out bool b)) return b;
        return s;
    }

    static GameObject Shown(string name)
    {
        // Only objects active in the hierarchy match, so a child of a hidden screen can't be
        // pressed; among several of the same name the first in Engine.Objects wins.
        GameObject g = Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        if (g == null) Console.WriteLine(name + " is not shown");
        return g;
    }

    // The other party of a contact: a shown object of that name or tag (under 'within' first), else a new one.
    static GameObject Other(Transform within, string name)
    {
        bool isTag = Tags.Contains(name);
        Func<GameObject, bool> match = o => (isTag ? o.CompareTag(name) : o.name == name) && o.activeInHierarchy;
        // Objects under 'within', which include 'within' itself, are tried before the whole scene,
        // so a shop's own item wins over a same-named object elsewhere.
        GameObject g = (within == null ? null : within.GetComponentsInChildren<Transform>().Select(t => t.gameObject).FirstOrDefault(match))
            ?? Engine.Objects.FirstOrDefault(match);
        if (g != null) return g;
        // With no match a new object of that name is made, tagged with the name when it is a tag,
        // given a BoxCollider and destroyed at once; the reference is still returned and used as
        // the other party.
        g = new GameObject(name) { tag = isTag ? name : "Untagged" };
        g.AddComponent<BoxCollider>();
        UnityEngine.Object.Destroy(g);
        return g;
    }

    static void Trigger(string message, string objectName, string otherName)
    {
        GameObject target = Shown(objectName);
        if (target == null) return;
        GameObject other = Other(target.transform, otherName);
        // When the other party's parent is a strip inside the receiver, the strip is moved so that
        // item's on-screen x becomes 0: an item at local x 3 puts the strip at x -3.
        Transform strip = other.transform.parent;
        // A strip's item enters the selector when the strip is swiped to it.
        if (strip != null && strip != target.transform && strip.IsChildOf(target.transform))
            strip.localPosition = new Vector3(-other.transform.localPosition.x, strip.localPosition.y, strip.localPosition.z);
        // The message needs a Collider, so one is added to an other party that has none.
        Collider collider = other.GetComponent<Collider>() ?? other.AddComponent<BoxCollider>();
        // Sent only when the receiver has no collider or an enabled one and the other party's
        // collider is enabled.
        if (Solid(target) && collider.enabled) Engine.Frame(() => target.SendMessage(message, collider, SendMessageOptions.DontRequireReceiver));
    }

    static void Look()
    {
        Console.WriteLine("Scene: " + Engine.LoadedLevel + "   Time: " + Time.time.ToString("0.00") + " s");
        if (Engine.LoadedLevel != "Gameplay") return;
        Console.WriteLine("Character: " + GameConstant.CurrentCharName + "   Skateboard: " + GameConstant.CurrentSkateName +
            "   Coins: " + GameConstant.TotalCoins + "   Score: " + HUD2.Score + "   High score: " + GameConstant.HighScore);
        Console.WriteLine("Run: " + (Player.IsGameOver ? "over" : Gameplay.IsGameStarted ? "going" : "not started") +
            (Time.timeScale == 0 ? " (paused)" : ""));
        Console.WriteLine("Player at " + Scenes.PlayerObject.transform.position);
        // Parts under a road base are left out because the road lines below list them; top-level
        // parts are left out too, and repeated names print once.
        Console.WriteLine("Shown: " + string.Join(", ", Scenes.Parts.Where(p => p && p.activeInHierarchy && p.transform.parent != null && !p.transform.parent.name.StartsWith("Base"))
            .Select(p => p.name).Distinct()));
        foreach (Base b in Engine.Objects.Select(o => o.GetComponent<Base>()).Where(b => b))
            Console.WriteLine("Road " + b.name + " at x " + b.transform.position.x.ToString("0.0") + ": " +
                string.Join(", ", b.transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.name)));
        // Scenery is every active top-level object other than a camera that carries a game script
        // besides Base, Player, Gameplay and HUD2, printed with its position.
        Console.WriteLine("Scenery: " + string.Join(", ", Engine.Objects.Where(o => o.transform.parent == null && o.activeInHierarchy && o.camera == null && o.GetComponents<MonoBehaviour>().Any(m =>
            m.GetType().Assembly == typeof(Player).Assembly && !(m is Base || m is Player || m is Gameplay || m is HUD2))).Select(o => o.name + " " + o.transform.position)));
        // Only active text meshes with non-empty text, each prefixed by its parent's name when it
        // has a parent.
        foreach (tk2dTextMesh t in Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<tk2dTextMesh>()).Where(t => t && t.text != ""))
            Console.WriteLine("Text " + t.transform.parent?.name + "/" + t.name + ": " + t.text);
        // Distinct is needed because an active parent and its active child both return the child's
        // sources from GetComponentsInChildren.
        foreach (AudioSource a in Engine.Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponentsInChildren<AudioSource>()).Distinct().Where(a => a.isPlaying))
            Console.WriteLine("Sound " + a.name + ": " + a.clip.name + (a.loop ? " (loop)" : "") + " at volume " + a.volume.ToString("0.0"));
    }
}
