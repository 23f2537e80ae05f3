/*
 * Copies ROOT.DESC into this object's UI Text every frame, so the label tracks it.
 */
using UnityEngine;
using UnityEngine.UI;

public class overtext : MonoBehaviour {

    globalvars ROOT;

	// Use this for initialization
	void Start () {
        ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
    }

    void Update()
    {
        this.GetComponent<Text>().text = ROOT.DESC;
    }

}
