/*
 * Moves its object vertically in local space with iTween. LOWER snaps to loweramount with zero
 * duration, while RAISE eases back to upperamount linearly over one second.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class RUNpressurepad : MonoBehaviour
{
    public float loweramount;
    public float upperamount;

    public RUNpressurepad()
    {
    }

    public virtual void LOWER()
    {
        iTween.MoveTo(gameObject, iTween.Hash("y", loweramount, "islocal", true, "time", 0, "easetype", "Linear"));
    }

    public virtual void RAISE()
    {
        iTween.MoveTo(gameObject, iTween.Hash("y", upperamount, "islocal", true, "time", 1, "easetype", "Linear"));
    }

    public virtual void Main()
    {
    }
}
