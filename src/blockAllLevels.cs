/*
 * Hides, for levels 2 through levelQuantity, either the unlocked button named by the level number
 * or the one named "Locked - N", based on the saved last_level_completed value.
 */
using UnityEngine;

public class blockAllLevels : MonoBehaviour
{
    GameObject red_buttons, gray_buttons;
    int levelQuantity = 25;

    // Use this for initialization
    void Start()
    {
        Debug.Log("last level completed: " + PlayerPrefs.GetInt("last_level_completed"));

        // Level 1 is never touched; with a saved value of 3, buttons 4 to 25 and locks 2 and 3 are
        // hidden.
        for (int i = 2; i <= levelQuantity; i++)
        {
            if(PlayerPrefs.GetInt("last_level_completed") < i)
            {
                red_buttons = GameObject.Find("" + i);
                NGUITools.SetActive(red_buttons, false);
            }
        }

        for (int j = 2; j <= levelQuantity; j++)
        {
            if (PlayerPrefs.GetInt("last_level_completed") >= j)
            {
                gray_buttons = GameObject.Find("Locked - " + j);
                NGUITools.SetActive(gray_buttons, false);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
}
