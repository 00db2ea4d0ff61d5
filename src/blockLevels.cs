/*
 * Switches this object's UISprite to the locked circle sprite, deactivates the object, then parses
 * its name from character index 10 onward as a number.
 */
using UnityEngine;

public class blockLevels : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        UISprite theSprite = GetComponent<UISprite>();
        theSprite.spriteName = "button_circle_locked";

        NGUITools.SetActive(theSprite.gameObject, false);

        Debug.Log("sss: " + gameObject.name.Substring(10));

        int ss = int.Parse(gameObject.name.Substring(10));
    }
}
