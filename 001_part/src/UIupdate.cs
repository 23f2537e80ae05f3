/*
 * Caches scene references for the score display. Main takes the globalvars component from ROOT and
 * the Text components from CRYSTALSTEXT, DATAPADSTEXT and points.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang;

[Serializable]
public partial class UIupdate : MonoBehaviour
{
    public globalvars ROOT;
    public Text crystalsTEXT;
    public Text datapadsTEXT;
    public Text pointsObject;

    public UIupdate()
    {
    }

    public virtual void Main()
    {
        // GameObject.Find returns null when no active object has that name, so each of these lines
        // throws if its object is absent.
        ROOT = (globalvars) GameObject.Find("ROOT").GetComponent(typeof(globalvars));
        crystalsTEXT = (Text) GameObject.Find("CRYSTALSTEXT").GetComponent(typeof(Text));
        datapadsTEXT = (Text) GameObject.Find("DATAPADSTEXT").GetComponent(typeof(Text));
        pointsObject = (Text) GameObject.Find("points").GetComponent(typeof(Text));
    }
}
