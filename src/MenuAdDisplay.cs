/*
 * Shows a menu ad whose image and click target come from OBMENOReadXML when those are set. Awake
 * hides the ad, the close button and the background, then starts the image download. Start reveals
 * all three after two seconds, whether or not the download has finished, and a click opens the
 * game link.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MenuAdDisplay : MonoBehaviour {

    public string textureurl;
    public string gameurl;
    public Sprite img;
    public int i;
    public GameObject Menuads;
    public GameObject closebutton;
    public GameObject bg;
 

    private void Awake()
    {
       
        if (OBMENOReadXML.Menuadlink != null)
        {
            gameurl = OBMENOReadXML.Menuadlink;
        }
        if (OBMENOReadXML.MenuAdTextureurl != null)
        {
            textureurl = OBMENOReadXML.MenuAdTextureurl;
        }
        GetComponent<UnityEngine.UI.Image>().enabled = false;
        closebutton.GetComponent<UnityEngine.UI.Image>().enabled = false;
        bg.GetComponent<UnityEngine.UI.Image>().enabled = false;
        StartCoroutine("SoFast");
    }

    void Start()
    {
        // Invoke calls the method by name, so renaming enableimage breaks this call without a
        // compile error.
        Invoke("enableimage", 2);
    }

    IEnumerator SoFast()
    {
        WWW www = new WWW(textureurl);
        yield return www;

        // If the download fails, the img assigned in the inspector is shown instead.
        if (www.error == null)
            GetComponent<UnityEngine.UI.Image>().overrideSprite=SA_UnityExtensions.ToSprite(www.texture);
        else
            GetComponent<UnityEngine.UI.Image>().overrideSprite=img;
    }
    void OnMouseDown()
    {
        urlredirect();
    }
    public void urlredirect()
    {
        Application.OpenURL(gameurl);
    }
    public void MenuAdclose()
    {
        Menuads.SetActive(false);
    }

   public void enableimage()
    {
        GetComponent<UnityEngine.UI.Image>().enabled = true;
        closebutton.GetComponent<UnityEngine.UI.Image>().enabled = true;
        bg.GetComponent<UnityEngine.UI.Image>().enabled = true;
    }
}
