/*
 * Registers the four scene builders by name with Engine and holds the helpers every builder uses.
 * Make creates a named object, parents it at the parent's origin if a parent is given, and sets it
 * active or inactive. The other helpers call Make and add one thing each: a world position, a tag,
 * an AudioSource, a UILabel, a UISprite fill, an Image, or a numbered series.
 */
using UnityEngine;

/// <summary>
/// The scenes, built in code under the names the scripts load. An object that carries a tag is
/// named after the tag; any other after the field that holds it (arrays: the field and the
/// index), or after its script when no field holds it. Art is blank.
/// </summary>
public static partial class Scenes
{
    public static void Register()
    {
        Engine.RegisterScene("Splash", Splash);
        Engine.RegisterScene("MainMenu", MainMenu);
        Engine.RegisterScene("Loading", Loading);
        Engine.RegisterScene("GamePlay", GamePlay);
    }

    static void Splash()
    {
        Make("AutoLoadMenuScene").AddComponent<AutoLoadMenuScene>();
    }

    static void Loading()
    {
        Loading_Scripts loading = Make("Loading_Scripts").AddComponent<Loading_Scripts>();
        loading.facts_text = Label("facts_text", null, "");
        loading.Loadbar = Fill("Loadbar", null, 0f);
        loading.LoadbarNumperce = Label("LoadbarNumperce", null, "");
        loading.Facts = new string[]
        {
            "Tyrannosaurus rex could bite with a force of several tonnes.",
            "Velociraptor was about the size of a turkey.",
            "Triceratops had a bony frill and three horns.",
            "Some dinosaurs had feathers."
        };
    }

    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
        {
            go.transform.parent = parent.transform;
            // Resetting localPosition after parenting puts a child at its parent's origin.
            go.transform.localPosition = Vector3.zero;
        }
        // With active false the object stays inactive, and so does any child parented to it later.
        go.SetActive(active);
        return go;
    }

    static GameObject Make(string name, Vector3 position, GameObject parent = null, bool active = true)
    {
        GameObject go = Make(name, parent, active);
        // The world position is set after parenting and overrides the zeroed local position.
        go.transform.position = position;
        return go;
    }

    static GameObject Tagged(string tag, GameObject parent = null)
    {
        GameObject go = Make(tag, parent);
        // The object is named after its tag, e.g. Tagged("UI") gives an object UI tagged UI.
        go.tag = tag;
        return go;
    }

    static GameObject Sound(string tag)
    {
        GameObject go = Tagged(tag);
        go.AddComponent<AudioSource>();
        return go;
    }

    static GameObject Label(string name, GameObject parent, string text, bool active = true)
    {
        GameObject go = Make(name, parent, active);
        go.AddComponent<UILabel>().text = text;
        return go;
    }

    static GameObject Fill(string name, GameObject parent, float fill, bool active = true)
    {
        GameObject go = Make(name, parent, active);
        // The fill argument becomes the UISprite's fillAmount, which Show prints.
        go.AddComponent<UISprite>().fillAmount = fill;
        return go;
    }

    static GameObject Picture(string name, GameObject parent, bool active = true)
    {
        GameObject go = Make(name, parent, active);
        go.AddComponent<UnityEngine.UI.Image>();
        return go;
    }

    static GameObject[] Many(string field, int count, GameObject parent = null, bool active = true)
    {
        GameObject[] all = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            // Names run from field_0 to field_(count-1), e.g. Many("Stars", 5) gives Stars_0 to
            // Stars_4.
            all[i] = Make(field + "_" + i, parent, active);
        }
        return all;
    }
}
