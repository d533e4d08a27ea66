using System.IO;
using System.Xml.Linq;
using UnityEngine;

/// <summary>
/// The game's settings, read once from StreamingAssets/OBMENO.xml. An element that is missing
/// leaves its field null.
/// </summary>
public class OBMENOReadXML
{
    public static string startbutton;
    public static string Menuadlink;
    public static string MenuAdTextureurl;

    static OBMENOReadXML()
    {
        string path = Path.Combine(Application.streamingAssetsPath, "OBMENO.xml");
        if (!File.Exists(path))
        {
            return;
        }
        XElement settings = XDocument.Load(path).Root;
        startbutton = (string)settings.Element("startbutton");
        Menuadlink = (string)settings.Element("Menuadlink");
        MenuAdTextureurl = (string)settings.Element("MenuAdTextureurl");
    }

    public static bool IsInternetAvailable()
    {
        return Application.internetReachability != NetworkReachability.NotReachable;
    }
}
