/*
 * Example menu button that logs an achievement-unlocked Facebook app event with a description
 * parameter and no value sum, then adds a log line that includes the app id.
 */
namespace Facebook.Unity.Example
{
    using System.Collections.Generic;
    using UnityEngine;

    internal class AppEvents : MenuBase
    {
        protected override void GetGui()
        {
            if (this.Button("Log FB App Event"))
            {
                // The status is set before logging, and FB.LogAppEvent is given no callback here.
                this.Status = "Logged FB.AppEvent";
                string testEventName = AppEventName.AchievementUnlocked;
                float? testEventSum = null;
                Dictionary<string, object> testParams = new Dictionary<string, object>();
                testParams.Add(AppEventParameterName.Description, "Clicked 'Log AppEvent' button");
                FB.LogAppEvent(
                    testEventName,
                    testEventSum,
                    testParams);
                LogView.AddLog("You may see results showing up at https://www.facebook.com/analytics/" + FB.AppId);
            }
        }
    }
}
