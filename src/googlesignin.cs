/*
 * A button handler starts a Google Play connection when one is not already connected.
 */
using UnityEngine;
using SA.Common.Models;



public class googlesignin : MonoBehaviour {
    public void googlesigninbutton () {
        if (GooglePlayConnection.state != GPConnectionState.STATE_CONNECTED)
        {
            GooglePlayConnection.Instance.connect();
        }
    }
}
