// Stand-in for the Facebook SDK (a sign-in service): every call is printed; init and login answer
// on the next frame, the rest at once. A call made before init has finished fails, and so does a
// share while nobody is logged in; the rest succeed. Logging in gives an access token, logging
// out takes it away, and the game was not opened from an app link.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public delegate void HideUnityDelegate(bool isUnityShown);

    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public interface IResult
    {
        string Error { get; }
        string RawResult { get; }
    }

    public interface ILoginResult : IResult { }

    public interface IShareResult : IResult { }

    public interface IAccessTokenRefreshResult : IResult { }

    public interface IAppLinkResult : IResult
    {
        string Url { get; }
    }

    class Result : ILoginResult, IShareResult, IAccessTokenRefreshResult, IAppLinkResult
    {
        public string Error { get; set; }
        public string RawResult { get; set; }
        public string Url { get { return ""; } }
    }

    public class AccessToken
    {
        public static AccessToken CurrentAccessToken { get; internal set; }

        public string TokenString { get; internal set; }
    }

    public static class AppEventName
    {
        public const string AchievementUnlocked = "achievement_unlocked";
    }

    public static class AppEventParameterName
    {
        public const string Description = "description";
    }

    /// <summary>
    /// IsMobile below is fixed at true here, whatever the platform, unlike the SDK, where it is
    /// true only on mobile builds.
    /// </summary>
    public static class Constants
    {
        /// <summary>The game runs on a phone.</summary>
        public static bool IsMobile { get { return true; } }
    }

    public static class FB
    {
        /// <summary>The app's id, a setting of this stand-in.</summary>
        public static string AppId = "YOUR_FACEBOOK_APP_ID";

        public static bool IsInitialized { get; internal set; }

        public static bool IsLoggedIn { get { return AccessToken.CurrentAccessToken != null; } }

        static void Answer<T>(FacebookDelegate<T> callback, string asked, string error = null) where T : IResult
        {
            // Before init has finished, every answered call gets this error here and goes on to
            // its callback, unlike the SDK, which throws when a call comes before FB.Init.
            if (!IsInitialized) error = "FB.Init has not finished";
            Engine.Print("facebook: " + asked + (error == null ? "" : " failed: " + error));
            if (callback != null) callback((T)(IResult)new Result { RawResult = asked + ": " + (error ?? "ok"), Error = error });
        }

        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
        {
            Engine.Print("facebook: init " + AppId);
            Engine.NextFrame(() =>
            {
                IsInitialized = true;
                if (onInitComplete != null) onInitComplete();
            });
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            LogIn("read", permissions, callback);
        }

        public static void LogInWithPublishPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            LogIn("publish", permissions, callback);
        }

        static void LogIn(string kind, IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            string asked = "login for " + kind + " (" + string.Join(", ", permissions) + ")";
            if (!IsInitialized)
            {
                Answer(callback, asked);
                return;
            }
            // The login dialog answers on the next frame.
            Engine.NextFrame(() =>
            {
                // Login here always succeeds and ignores the permissions asked for, while the
                // SDK's dialog can also be cancelled or refused; these results cannot report a
                // cancel, having no Cancelled flag.
                AccessToken.CurrentAccessToken = new AccessToken { TokenString = "token-" + kind };
                Answer(callback, asked);
            });
        }

        public static void LogOut()
        {
            Engine.Print("facebook: logout");
            AccessToken.CurrentAccessToken = null;
        }

        public static void GetAppLink(FacebookDelegate<IAppLinkResult> callback) { Answer(callback, "app link"); }

        public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription, Uri photoURL, FacebookDelegate<IShareResult> callback)
        {
            Answer(callback, "share " + contentURL + " \"" + contentTitle + "\"", IsLoggedIn ? null : "not logged in");
        }

        public static void LogAppEvent(string logEvent, float? valueToSum, Dictionary<string, object> parameters)
        {
            List<string> named = new List<string>();
            foreach (KeyValuePair<string, object> p in parameters) named.Add(p.Key + "=" + p.Value);
            Engine.Print("facebook: app event " + logEvent + (valueToSum.HasValue ? " " + valueToSum.Value : "") + " (" + string.Join(", ", named) + ")");
        }

        public static class Mobile
        {
            public static void FetchDeferredAppLinkData(FacebookDelegate<IAppLinkResult> callback) { Answer(callback, "deferred app link"); }

            public static void RefreshCurrentAccessToken(FacebookDelegate<IAccessTokenRefreshResult> callback)
            {
                Answer(callback, "refresh access token " + (IsLoggedIn ? AccessToken.CurrentAccessToken.TokenString : "(not logged in)"));
            }
        }

        /// <summary>
        /// Not part of the SDK: Engine.Reset calls it so each run starts uninitialized and logged
        /// out.
        /// </summary>
        internal static void Reset()
        {
            IsInitialized = false;
            AccessToken.CurrentAccessToken = null;
        }
    }
}
