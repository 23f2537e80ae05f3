/*
 * SHOWUI unlocks the cursor and creates the prefab found under "UI/" plus the given name in
 * Resources. A name with no matching prefab gives null, and Instantiate then throws.
 */
using UnityEngine;

public class UIdisplay : MonoBehaviour {
    public void SHOWUI(string uiname)
    {
        Cursor.lockState = CursorLockMode.None;
        Instantiate (Resources.Load("UI/" + uiname) as GameObject);

        print("UI OPEN = " + uiname);
    }
}
