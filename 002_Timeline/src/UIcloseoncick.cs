/*
 * Button handlers that close a menu by destroying its parent. CLOSEUI also tells ROOT through
 * ROOT.CLOSEUI, while CLOSETITLEUI only destroys the parent.
 */
using UnityEngine;

public class UIcloseoncick : MonoBehaviour {

	void Start ()
    {
        ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
    }
    public void CLOSEUI()
    {
        Destroy(transform.parent.gameObject);
        // Destroy takes effect at the end of the frame, so this call still runs after the line
        // above.
        ROOT.CLOSEUI();
    }
     public void CLOSETITLEUI()
    {
        Destroy(transform.parent.gameObject);
    }
     private globalvars ROOT;
}
