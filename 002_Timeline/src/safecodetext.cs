/*
 * Rolls four random safe code values into ROOT at start and shows them on this object's Text as
 * one dash-separated line.
 */
using UnityEngine;
using UnityEngine.UI;

public class safecodetext : MonoBehaviour {

    globalvars ROOT;

    string code2display;

    // Use this for initialization
    void Start () {
        ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();

        // Integer Random.Range excludes the upper bound, so each value is 1 to 12.
        ROOT.safecode1 = Random.Range(1, 13);
        ROOT.safecode2 = Random.Range(1, 13);
        ROOT.safecode3 = Random.Range(1, 13);
        ROOT.safecode4 = Random.Range(1, 13);
        code2display = ROOT.safecode1 + " - " + ROOT.safecode2 + " - " + ROOT.safecode3 + " - " + ROOT.safecode4;
        print("SAFE CODE " + code2display);

        this.GetComponent<Text>().text = code2display;
    }

    void Update()
    {

    }

}
