// Stand-in for the Facebook SDK's example menu base: GUI buttons, and the status and last
// response of the calls, drawn as GUI labels.
using UnityEngine;

namespace Facebook.Unity.Example
{
    public abstract class MenuBase : MonoBehaviour
    {
        protected string Status { get; set; }

        protected string LastResponse { get; set; }

        protected abstract void GetGui();

        protected virtual bool ShowBackButton() { return true; }

        protected bool Button(string label) { return GUI.Button(new Rect(0, 0, 300, 60), label); }

        protected void HandleResult(IResult result)
        {
            Status = result.Error == null ? "Success" : "Error";
            LastResponse = result.Error ?? result.RawResult;
            LogView.AddLog(LastResponse);
        }

        void OnGUI()
        {
            GetGui();
            if (ShowBackButton() && Button("Back")) gameObject.SetActive(false);
            GUI.Label(new Rect(0, 60, 600, 30), "Status: " + Status, null);
            GUI.Label(new Rect(0, 90, 600, 30), "Response: " + LastResponse, null);
        }
    }

    public static class LogView
    {
        public static void AddLog(string log) { Engine.Print("facebook log: " + log); }
    }
}
