/*
 * Button handlers for menus. CLOSEUI tells ROOT and then destroys the parent. CLOSETHISOBJECT
 * plays a close beep and only hides its own object, which can be shown again later.
 */
using UnityEngine;

public class UIcloseparent : MonoBehaviour {


    void Start()
    {
        ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
        SFX = GameObject.Find("ROOT").GetComponent<audiomanager>();
    }
    public void CLOSEUI()
    {
        ROOT.CLOSEUI();
        Destroy(transform.parent.gameObject);
    }
     public void CLOSETHISOBJECT()
    {
        SFX.playDATABEEPCLOSE();
        // The object is hidden instead of destroyed, so the same instance can be turned on again.
        gameObject.SetActive(false);
    }
     private globalvars ROOT;
	private audiomanager SFX;
}
