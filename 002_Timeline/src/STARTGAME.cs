/*
 * Loads the next scene in build order and first spawns the Resources prefab "UI/UIloading" to
 * cover the change. The skipped flag means repeated calls, such as double clicks, start only one
 * load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class STARTGAME : MonoBehaviour {

   public void GOTONEXTSCENE()
    {
        if (skipped == 0)
        {
            Instantiate(Resources.Load("UI/UIloading") as GameObject);
            skipped = 1;
            // Loads by build index plus one, so the scenes must be ordered in the build settings.
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }
    private int skipped;
}
