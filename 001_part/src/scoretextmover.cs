/*
 * Floating bonus label. Main shows ROOT's bonus in this Text and schedules DESTROY after two
 * seconds. Update lifts the label each frame, and DESTROY removes the parent object along with the
 * label.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang;

[Serializable]
public class scoretextmover : MonoBehaviour
{
    private globalvars ROOT;

    public scoretextmover()
    {
    }

    public virtual void Update()
    {
        // Adds 200 units per second to the anchored y, e.g. a 0.016 s frame adds 3.2, and keeps x
        // as it was.
        var newPOS =
            ((Text) gameObject.GetComponent(typeof(Text))).rectTransform.anchoredPosition.y + Time.deltaTime*200;
        ((Text) gameObject.GetComponent(typeof(Text))).rectTransform.anchoredPosition = new Vector2(((Text) gameObject.
            GetComponent(typeof(Text))).rectTransform.anchoredPosition.x, newPOS);
    }

    public virtual void DESTROY()
    {
        UnityEngine.Object.Destroy(transform.parent.gameObject);
    }

    public virtual void Main()
    {
        ROOT = (globalvars) GameObject.Find("ROOT").GetComponent(typeof(globalvars));
        ((Text) gameObject.GetComponent(typeof(Text))).text = ROOT.bonus.ToString();
        Invoke("DESTROY", 2);
    }
}
