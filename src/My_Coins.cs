using UnityEngine;

public class My_Coins : MonoBehaviour {

	// Update is called once per frame
	void Update () {

        // This is read every frame from the saved "TCoins" value and shows 0 if it was never
        // saved.
        GetComponent<UILabel>().text = PlayerPrefs.GetInt("TCoins").ToString();
	}
}
