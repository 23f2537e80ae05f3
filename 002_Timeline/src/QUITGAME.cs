using UnityEngine;

/// <summary>
/// Quit-confirmation dialog that pauses the burner enemy while open.
/// </summary>
public class QUITGAME : MonoBehaviour {

    globalvars ROOT;

	// Use this for initialization
	void Start () {
        ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
        // ENEMYSTOP is only called when an object named "burner" exists in the scene.
        if(GameObject.Find("burner") != null)
        {
            ROOT.ENEMYSTOP();
        }
	}

    public void DONTQUIT()
    {
        // ROOT.CLOSEUI resumes the enemy once no other UI is open.
        print("DONT QUIT CLICKED");
        ROOT.quitting = false;
        ROOT.CLOSEUI();
        // Destroys the parent, so this component must sit on a child of the dialog root.
        Destroy(transform.parent.gameObject);
    }

    public void QUIT()
    {
        print("QUIT CLICKED");
        Application.Quit();
    }

    /// <summary>
    /// Does the same as DONTQUIT, closing the UI in ROOT and removing the dialog.
    /// </summary>
    public void CLOSEUI()
    {
        print("DONT QUIT CLICKED");
        ROOT.quitting = false;
        ROOT.CLOSEUI();
        Destroy(transform.parent.gameObject);
    }

}
