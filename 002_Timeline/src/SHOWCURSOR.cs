/*
 * Unlocks the cursor when its object starts, so the pointer can move freely in this scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SHOWCURSOR : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
        Cursor.lockState = CursorLockMode.None;
    }
}
