/*
 * Example menu for app links. One button requests the app link, and on mobile a second button
 * fetches deferred app link data, both reporting through HandleResult.
 */
namespace Facebook.Unity.Example
{
    using UnityEngine;
    using Facebook.Unity;

    internal class AppLinks : MenuBase
    {
        protected override void GetGui()
        {
            if (this.Button("Get App Link"))
            {
                FB.GetAppLink(this.HandleResult);
            }

            if (Constants.IsMobile && this.Button("Fetch Deferred App Link"))
            {
                FB.Mobile.FetchDeferredAppLinkData(this.HandleResult);
            }
        }
    }
}
