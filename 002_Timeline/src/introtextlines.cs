/*
 * Shows a timed sequence of story lines in the Text component on the same GameObject, then moves
 * to the next scene. Start sets a skip prompt and schedules LINE1 to LINE7 with Invoke at 3 to 60
 * seconds; each one replaces the text.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class introtextlines : MonoBehaviour
{
    void Start()
    {
        GetComponent<Text>().text = "CLICK ANYWHERE TO SKIP.";
        // Invoke finds methods by string name, so renaming a LINE method breaks its call without a
        // compile error.
        Invoke("LINE1", 3);

        Invoke("LINE2", 12);

        Invoke("LINE3", 22);

        Invoke("LINE4", 32);

        Invoke("LINE5", 42);

        Invoke("LINE6", 52);

        // LINE6 brings back the skip prompt at 52 seconds, eight seconds before this final step.
        Invoke("LINE7", 60);


    }
    void LINE1()
    {
        GetComponent<Text>().text = "Awaking from a life support pod you escaped and discovered that you are not human, somehow different, powerful.";

    }
    void LINE2()
    {
        GetComponent<Text>().text = "You battled Guardian Robots, Vampires, Dimensionless Creatures & Werewolves.";

    }
    void LINE3()
    {
        GetComponent<Text>().text = "Your investigations led you to this SpaceStation where Dr Rycroft and his employer Weston Carnodyne currently reside.";

    }
    void LINE4()
    {
        GetComponent<Text>().text = "Arriving alone and by force you burst inside and discovered Dr Rycroft had turned most of his staff into Nanoslaves.";

    }
    void LINE5()
    {
        GetComponent<Text>().text = "You yourself were infected by the Nanos but joined forces with them and now it's time to finally get some answers!";

    }
    void LINE6()
    {
        GetComponent<Text>().text = "CLICK ANYWHERE TO SKIP.";

    }
    void LINE7()
    {
        GetComponent<Text>().text = string.Empty;
        // Loads the next scene in build order, so index 2 goes to 3.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
}
