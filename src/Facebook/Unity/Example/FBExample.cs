/*
 * Drives a Facebook SDK demo. Start initializes the SDK, and the public login and share entry
 * points chain asynchronous callbacks so that each step runs after the one it depends on. When
 * init completes, the app link and the deferred deep link data are requested. Login asks for read
 * permissions and can run a follow-up once it has succeeded, and sharing posts the link, title,
 * description and image held in the fields. Results go through the inherited HandleResult, and the
 * status text is kept in the inherited Status and LastResponse.
 */
namespace Facebook.Unity.Example
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    internal sealed class FBExample : MenuBase
    {
        /// <summary>
        /// This link and shareImage are parsed with new Uri on every share, so both must stay
        /// absolute URIs or the share call throws.
        /// </summary>
        string shareLink = "https://play.google.com/store/apps/details?id=com.dinosaurhunter2019";
        // The link attached to this story
        string shareTitle = "Dinosaur Hunter 2019";
        // The title of the story
        string shareDescription = "Hunt the Tyrannosaurus-rex";
        // A description of the story
        string shareImage = "https://lh3.googleusercontent.com/94TGJ-MlklMXvIoD3o3e6XbAWrnlwf49fIDJomDxVXtfLQgzydnZH_7rNbPnYudDzA";
        // An image to be used by the story

        #region Unity Lifecycle

        private void Start()
        {
            // OnInitComplete runs when init finishes, and OnHideUnity is told whenever the game is
            // hidden or shown.
            FB.Init(this.OnInitComplete, this.OnHideUnity);
            this.Status = "FB.Init() called with " + FB.AppId;
        }

        #endregion

        protected override bool ShowBackButton()
        {
            return false;
        }

        private void Update()
        {
            if (FB.IsInitialized)
            {
          
            }
            if (FB.IsInitialized)
            {
              
            }
        }


        protected override void GetGui()
        {
        }

        private void CallFBLogin(Action onLoggedIn = null)
        {
            List<string> perms = new List<string>() { "public_profile", "email", "user_friends" };
            // Login answers asynchronously; onLoggedIn runs once it has succeeded.
            FB.LogInWithReadPermissions(perms, result =>
            {
                this.HandleResult(result);
                // The callback also runs when login is cancelled or fails, so FB.IsLoggedIn keeps
                // the follow-up from running in those cases.
                if (onLoggedIn != null && FB.IsLoggedIn) onLoggedIn();
            });
        }

        private void CallFBLoginForPublish()
        {
            List<string> perms = new List<string>() { "publish_actions" };
            FB.LogInWithPublishPermissions(perms, this.HandleResult);
        }

        private void CallFBLogout()
        {
            FB.LogOut();
        }

        #region Inited Callback
        private void OnInitComplete()
        {
            this.Status = "Success - Check log for details";
            this.LastResponse = "Success Response: OnInitComplete Called\n";

            // Both requests answer asynchronously, and the deferred deep link result goes to
            // DeepLinkCallback.
            FB.GetAppLink(this.HandleResult);
            FB.Mobile.FetchDeferredAppLinkData(this.DeepLinkCallback);

            if (AccessToken.CurrentAccessToken != null)
            {
            }
        }

        #endregion
        private void DeepLinkCallback(IAppLinkResult result)
        {
            // An empty Url means no deep link was found, so nothing is logged.
            if (!String.IsNullOrEmpty(result.Url))
            {
                UnityEngine.Debug.Log(result.Url);
            }
        }

        private void OnHideUnity(bool isGameShown)
        {
            this.Status = "Success - Check log for details";
            this.LastResponse = string.Format("Success Response: OnHideUnity Called {0}\n", isGameShown);
          
        }

        public void facebookloginExample()
        {
            if (FB.IsInitialized)
            {
                CallFBLogin();
                Status = "Login called";
            }
            else
            {
                // Login waits until init has completed.
                FB.Init(() => { this.OnInitComplete(); CallFBLogin(); Status = "Login called"; }, this.OnHideUnity);
                // The init callback later replaces this text, first through OnInitComplete and
                // then with the login message.
                Status = "FB.Init() called with " + FB.AppId;
            }
        }
        public void facebookshareExample()
        {
            // All three paths make the same ShareLink call: directly when logged in, after login
            // when only initialized, and after init and then login otherwise.
            if (FB.IsInitialized)
            {
                if (FB.IsLoggedIn)
                {
                    FB.ShareLink(new Uri(shareLink), shareTitle, shareDescription, new Uri(shareImage), this.HandleResult);
                }
                else
                {
                    // The share is passed as the login follow-up, so it is skipped if the login is
                    // cancelled or fails.
                    CallFBLogin(() => FB.ShareLink(new Uri(shareLink), shareTitle, shareDescription, new Uri(shareImage), this.HandleResult));
                }
            }
            else
            {
                // Login waits until init has completed, and the share until login has.
                FB.Init(() => { this.OnInitComplete(); CallFBLogin(() => FB.ShareLink(new Uri(shareLink), shareTitle, shareDescription, new Uri(shareImage), this.HandleResult)); }, this.OnHideUnity);
            }
        }
    }
}
