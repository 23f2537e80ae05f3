/*
 * Puts a fallen object back where it started. Main records the start position, rotation and ROOT's
 * audiomanager. Update calls RESET once y drops below -50, which restores both and plays a pop, so
 * Main must run before any reset.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class resetonlost : MonoBehaviour
{
    private audiomanager AUDIO;
    public Vector3 initialPOSITION;
    public Quaternion initialROTATION;

    public resetonlost()
    {
    }

    public virtual void Update()
    {
        // If the recorded start is itself below -50, this fires every frame.
        if (gameObject.transform.position.y < -50) RESET();
    }

    public virtual void RESET()
    {
        gameObject.transform.position=initialPOSITION;
        gameObject.transform.rotation = initialROTATION;
        AUDIO.playPOP();
    }

    public virtual void Main()
    {
        AUDIO = (audiomanager) GameObject.Find("ROOT").GetComponent(typeof(audiomanager));
        initialPOSITION = gameObject.transform.position;
        initialROTATION = gameObject.transform.rotation;
    }
}
