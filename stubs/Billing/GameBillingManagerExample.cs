// Stand-in for the in-app billing plug-in: a purchase is printed and answered unpaid, so nothing
// is ever granted.
using UnityEngine;

public static class GameBillingManagerExample
{
    public static void init() { Engine.Print("store: connected"); }

    public static void purchase(string productId) { Engine.Print("store: purchase " + productId + " asked, unpaid: nothing granted"); }
}

/// <summary>The store's preview button; a plain type here.</summary>
public class DefaultPreviewButton { }
