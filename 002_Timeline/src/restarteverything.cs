/*
 * Loads the introcinematic scene; the reset flag lets only the first call on this instance do it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class restarteverything : MonoBehaviour {

    int reset;

    public void RESETEVERYTHING()
    {
        if(reset == 0)
        {
            reset = 1;
            SceneManager.LoadScene("introcinematic");

        }
    }
}
