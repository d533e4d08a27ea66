/*
 * Runs the lead-in to the level-failed screen. When enabled it hides the listed objects and all
 * guns, fills its own sprite over about 50 frames, then after 2 seconds shows the fail panel and
 * hides its parent.
 */
using UnityEngine;

public class LevelEnd : MonoBehaviour {

    public GameObject[] offall;

    public GameObject Level_Fail_;

    void Update()
    {
        // The fill grows by 0.02 each frame, so it reaches full after 50 frames.
        gameObject.GetComponent<UISprite>().fillAmount += 0.02f;
    }

    void OnEnable()
    {
        for (int i = 0; i < offall.Length; i++)
        {
            offall[i].SetActive(false);
        }

        GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().OffGunsAll();

        Invoke("LevelFail", 2f);
    }

    void LevelFail()
    {
        Level_Fail_.SetActive(true);
        // Deactivating the parent also hides this object and stops its Update.
        gameObject.transform.parent.gameObject.SetActive(false);
    }
}
