// Stand-in for the Google Play sign-in plug-in: connect() signs in at once and is printed.
using UnityEngine;

namespace SA.Common.Models
{
    public enum GPConnectionState
    {
        STATE_UNCONFIGURED,
        STATE_DISCONNECTED,
        STATE_CONNECTING,
        STATE_CONNECTED
    }

    public class GooglePlayConnection
    {
        public static GPConnectionState state { get; internal set; } = GPConnectionState.STATE_DISCONNECTED;

        public static GooglePlayConnection Instance { get; } = new GooglePlayConnection();

        public void connect()
        {
            Engine.Print("google: connect");
            state = GPConnectionState.STATE_CONNECTED;
        }
    }
}
