/*
 * At start, reads game-mode flags from JMFUtils.wc and turns off the renderers of named scene
 * objects: the moves and score labels and values unless it is a score game, and the descriptive
 * text images for treasure, get-types and clear-shaded games.
 */
using UnityEngine;

public class hideImages : MonoBehaviour
{
    private GameObject gameObj1;
    // Use this for initialization
    void Start()
    {
        if (!JMFUtils.wc.isScoreGame)
        {
			Debug.Log("is NOT score game");
            // hide score and moves left
            gameObj1 = GameObject.Find("Moveslbl");
            // Only the renderer is disabled, so the object stays active and its scripts keep
            // running.
            gameObj1.renderer.enabled = false;
            gameObj1 = GameObject.Find("Movestxt");
            gameObj1.renderer.enabled = false;
            gameObj1 = GameObject.Find("Scorelbl");
            gameObj1.renderer.enabled = false;
            gameObj1 = GameObject.Find("Scoretxt");
            gameObj1.renderer.enabled = false;
        }

        // The mode checks are separate ifs, so more than one block can run, and hiding TextImage2
        // again has no further effect.
        if (JMFUtils.wc.isTreasureGame)
        {
            // hide descriptive text
            gameObj1 = GameObject.Find("TextImage2");
            gameObj1.renderer.enabled = false;
        }

        if (JMFUtils.wc.isGetTypesGame)
        {
            // hide descriptive text
            gameObj1 = GameObject.Find("TextImage2");
            gameObj1.renderer.enabled = false;
            gameObj1 = GameObject.Find("TextImage1");
            gameObj1.renderer.enabled = false;
        }

        if (JMFUtils.wc.isClearShadedGame)
        {
            // hide descriptive text
            gameObj1 = GameObject.Find("TextImage2");
            gameObj1.renderer.enabled = false;
            gameObj1 = GameObject.Find("TextImage1");
            gameObj1.renderer.enabled = false;
        }
	

    }
}
