/*
 * Parses one typed line into a command and drives the running scene through Engine. Run picks a
 * case from the first word and the word count. Tap, Shoot, Bullet and Animate resolve their target
 * by name through Find, which prints a message and returns null when Engine finds nothing. Most
 * actions end by calling Engine.Frame. Show walks the hierarchy from the root objects down and
 * prints one line per active object with what it displays.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The player's commands: wait, tap, click, gui, shoot, bullet, anim, show and prefs. A command
/// that acts runs one frame after it, as a touch is handled within a frame.
/// </summary>
public static class Commands
{
    public static void Run(string line)
    {
        // Dropping empty entries lets runs of spaces count as one separator, so "tap  A  B" still
        // has three words.
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A blank or all-space line does nothing and prints no usage.
        if (word.Length == 0)
        {
            return;
        }
        // One shot unless "shoot/3" parses a count; a failed parse sets shots to 0, but then that
        // case does not match and the line falls to the usage text.
        int shots = 1;
        // A GUI label may hold spaces; a number that doesn't parse gets the usage line.
        switch (word[0] == "gui" && word.Length > 1 ? "gui" : word[0] + "/" + word.Length)
        {
            // The key is the first word plus the word count, so "tap A B" becomes "tap/3" and too
            // many or too few words reach default; "gui" with any label becomes the bare key
            // "gui", while a lone "gui" becomes "gui/1" and gets the usage line.
            case "wait/2" when float.TryParse(word[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
                Engine.Run(seconds);
                break;
            case "tap/3":
                Tap(word[1], word[2]);
                break;
            case "click/1":
                Engine.Click();
                Engine.Frame();
                break;
            case "gui":
                // Substring(4) drops the leading "gui " so the label keeps its inner spaces, e.g.
                // "gui Play Now" presses "Play Now".
                Engine.PressGui(line.Substring(4).Trim());
                Engine.Frame();
                break;
            case "shoot/2":
            // "shoot/2" falls through to the same call with shots still 1.
            case "shoot/3" when int.TryParse(word[2], out shots):
                Shoot(word[1], shots);
                break;
            case "bullet/2":
                Bullet(word[1]);
                break;
            case "anim/3":
                Animate(word[1], word[2]);
                break;
            case "show/1":
                Show();
                break;
            case "prefs/1":
                foreach (string pref in Engine.Prefs)
                {
                    Console.WriteLine(pref);
                }
                break;
            default:
                Console.WriteLine("commands: wait S | tap OBJECT METHOD | click | gui LABEL | shoot OBJECT [N] | bullet OBJECT | anim OBJECT STATE | show | prefs");
                break;
        }
    }

    static GameObject Find(string name)
    {
        GameObject go = Engine.Find(name);
        if (go == null)
        {
            Console.WriteLine("no active object " + name);
        }
        return go;
    }

    static void Tap(string name, string method)
    {
        GameObject go = Find(name);
        if (go == null)
        {
            return;
        }
        // Every component that Engine.Has reports as having the method is called, so two scripts
        // with the same method both run, in GetComponents order.
        Component[] handlers = go.GetComponents<Component>().Where(c => Engine.Has(c, method)).ToArray();
        if (handlers.Length == 0)
        {
            Console.WriteLine(name + " has no " + method);
        }
        foreach (Component c in handlers)
        {
            Engine.Call(c, method);
        }
        // The frame runs even when no handler was found.
        Engine.Frame();
    }

    static void Shoot(string name, int shots)
    {
        GameObject dino = Find(name);
        Script_Main main = Script_Main.Script_Main_Reference;
        if (dino == null || dino.GetComponent<Default_script>() == null || main == null || main.Present_activeGun == null)
        {
            Console.WriteLine("nothing to shoot with or at");
            return;
        }
        // A count of 0 or below fires nothing and runs no frame. Each shot fires the active gun,
        // takes 1 from Health_ and advances one frame, so a dinosaur built with Health_ 2 reaches
        // 0 after "shoot NAME 2".
        for (int i = 0; i < shots; i++)
        {
            main.Present_activeGun.GetComponent<FpsGun>().fire();
            // The FPS kit's bullet deals 1 damage.
            dino.GetComponent<Default_script>().Health_ -= 1;
            Engine.Frame();
        }
    }

    /// <summary>The sniper's bullet-cam shot, as the FPS kit makes it.</summary>
    static void Bullet(string name)
    {
        GameObject dino = Find(name);
        Script_Main main = Script_Main.Script_Main_Reference;
        if (dino == null || main == null)
        {
            return;
        }
        // The bullet starts at the player's position. The mesh child is made first, so it is child
        // 0 and the trail is child 1, while the camera stays a separate root object.
        GameObject bullet = new GameObject("Bullet");
        bullet.transform.position = main.Player_ref.transform.position;
        new GameObject("BulletMesh").AddComponent<MeshRenderer>().transform.parent = bullet.transform;
        new GameObject("BulletTrail").transform.parent = bullet.transform;
        GameObject camera = new GameObject("BulletCamera");
        camera.AddComponent<Animator>();
        Bullet_Script shot = bullet.AddComponent<Bullet_Script>();
        // Endpos is a Vector3, so the bullet aims at where the dinosaur stood when the command
        // ran, not at where it moves later.
        shot.Endpos = dino.transform.position;
        shot.Dinosaur_ = dino;
        shot.Camera_ref = camera;
        Engine.Frame();
    }

    static void Animate(string name, string state)
    {
        GameObject go = Find(name);
        // An object without an Animator is left alone, with no message and no frame.
        if (go != null && go.GetComponent<Animator>() != null)
        {
            go.GetComponent<Animator>().Play(state);
            Engine.Frame();
        }
    }

    /// <summary>The active objects, indented under their parents, with what they show.</summary>
    static void Show()
    {
        Console.WriteLine("scene " + Engine.Scene + ", coins " + PlayerPrefs.GetInt("TCoins"));
        // Only root objects start a walk; their children are reached through the recursion.
        foreach (GameObject go in Engine.Objects.Where(o => o.transform.parent == null))
        {
            Show(go.transform, "");
        }
        if (Engine.GuiDrawn.Count > 0)
        {
            Console.WriteLine("gui: " + string.Join(" | ", Engine.GuiDrawn));
        }
    }

    static void Show(Transform t, string indent)
    {
        // An inactive object is skipped together with all its children, even the active ones.
        if (!t.gameObject.activeSelf)
        {
            return;
        }
        string seen = indent + t.gameObject.name;
        UILabel label = t.GetComponent<UILabel>();
        UISprite sprite = t.GetComponent<UISprite>();
        UnityEngine.UI.Image image = t.GetComponent<UnityEngine.UI.Image>();
        Default_script dino = t.GetComponent<Default_script>();
        if (label != null)
        {
            seen += " \"" + label.text + "\"";
        }
        if (sprite != null)
        {
            // Fill amounts print with two decimals in invariant culture, e.g. 0.5 prints as "fill
            // 0.50".
            seen += " fill " + sprite.fillAmount.ToString("0.00", CultureInfo.InvariantCulture);
        }
        if (image != null)
        {
            // A disabled Image is marked hidden, but its fill still prints; the sprite name
            // appears only when overrideSprite is set.
            seen += (image.enabled ? "" : " hidden") + " fill " + image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture)
                + (image.overrideSprite != null ? " sprite \"" + image.overrideSprite.name + "\"" : "");
        }
        if (dino != null)
        {
            seen += " health " + dino.Health_;
        }
        Console.WriteLine(seen);
        for (int i = 0; i < t.childCount; i++)
        {
            // Each level down adds two spaces of indent.
            Show(t.GetChild(i), indent + "  ");
        }
    }
}
