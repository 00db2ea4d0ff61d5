/*
 * Sets this object's TextMesh to a goal instruction chosen from the game-mode flags on JMFUtils.wc
 * when the scene starts. The flags are tested as goal-plus-limit pairs in a fixed order, and only
 * the first matching pair writes text.
 */
using UnityEngine;

public class beginText : MonoBehaviour
{
    void Start()
    {
        // If several flags are set, the earlier branch wins, so a score goal takes precedence over
        // treasure, get-types and shaded goals. If no pair matches, the TextMesh keeps whatever
        // text it already had.
        if (JMFUtils.wc.isScoreGame == true && JMFUtils.wc.isMaxMovesGame == true)
        {

            // The "\n" breaks split the instruction over three lines of the mesh.
            gameObject.GetComponent<TextMesh>().text = ("Slide objects \n to reach to the \n target score");

        }

        else if (JMFUtils.wc.isScoreGame == true && JMFUtils.wc.isTimerGame == true)
        {

            gameObject.GetComponent<TextMesh>().text = ("Reach the target \n score before time \n runs out");

        }

        else if (JMFUtils.wc.isTreasureGame == true && JMFUtils.wc.isMaxMovesGame == true)
        {

            gameObject.GetComponent<TextMesh>().text = ("Slide objects \n and send trophies \n to the bottom");

        }

        else if (JMFUtils.wc.isTreasureGame == true && JMFUtils.wc.isTimerGame == true)
        {

            gameObject.GetComponent<TextMesh>().text = ("Get trophies to the \n bottom before time \n runs out");

        }

        else if (JMFUtils.wc.isGetTypesGame == true && JMFUtils.wc.isMaxMovesGame == true)
        {

            gameObject.GetComponent<TextMesh>().text = ("Combine the \n described objects to \n complete the level");

        }

        else if (JMFUtils.wc.isGetTypesGame == true && JMFUtils.wc.isTimerGame == true)
        {

            gameObject.GetComponent<TextMesh>().text = ("Collect objects \n before time \n runs out");

        }

        else if (JMFUtils.wc.isClearShadedGame == true && JMFUtils.wc.isMaxMovesGame == true)
        {

            gameObject.GetComponent<TextMesh>().text = ("Clear the color blocks \n combining objects \n inside of them");

        }

        else if (JMFUtils.wc.isClearShadedGame == true && JMFUtils.wc.isTimerGame == true)
        {

            gameObject.GetComponent<TextMesh>().text = ("Clear the color blocks \n combining objects \n inside of them");

        }

    }
}
