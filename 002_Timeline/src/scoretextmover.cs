/*
 * Shows the current ROOT.bonus value as text that drifts upward at 200 units per second in
 * anchored UI space, and then removes its parent object after 2 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
public class scoretextmover : MonoBehaviour {

    private void Start()
    {
        ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
        gameObject.GetComponent<Text>().text = ROOT.bonus.ToString();
        Invoke("DESTROY", 2);
    }

    void Update () {
        gameObject.GetComponent<Text>().rectTransform.anchoredPosition += new Vector2(0f, Time.deltaTime * 200f);
    }
    private void DESTROY()
    {
        // The parent is destroyed, not just the text, so the whole popup goes away together.
        Destroy(transform.parent.gameObject);
    }
     //SCRIPTS REFS
    private globalvars ROOT;
}
