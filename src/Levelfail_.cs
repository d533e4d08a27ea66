/*
 * Prepares the level-failed screen. On start it hides the red overlay and dinosaur name and shows
 * p1 to p3, and each frame it shows the saved coin total.
 */
using UnityEngine;

public class Levelfail_ : MonoBehaviour {

    public GameObject TotalReward_;

    public GameObject DinoName;

    public GameObject Red_ui;

    public GameObject p1;
    public GameObject p2;
    public GameObject p3;

    void Start()
    {
        Red_ui.SetActive(false);
        DinoName.SetActive(false);

        p1.SetActive(true);
        p2.SetActive(true);
        p3.SetActive(true);
    }

    void Update()
    {
        // PlayerPrefs.GetInt returns 0 when "TCoins" has never been saved, so the label then shows
        // "0".
        TotalReward_.GetComponent<UILabel>().text = PlayerPrefs.GetInt("TCoins").ToString();
    }
}
