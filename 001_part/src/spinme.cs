/*
 * When hit by a Bullet-tagged object, spins one full turn about local y over half a second with an
 * ease-out. It also plays the spin sound from ROOT's audiomanager, which Main sets, and logs the
 * hit.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class spinme : MonoBehaviour
{
    public audiomanager AUDIO;
    private bool spinning;

    public spinme()
    {
    }

    public virtual void OnCollisionEnter(Collision theCollision)
    {
        if (theCollision.gameObject.tag == "Bullet")
        {
            iTween.RotateBy(gameObject, iTween.Hash("y", 1, "islocal", true, "time", 0.5f, "easetype", "easeOutExpo"));
            AUDIO.playSPIN1();
            print("TARGET HIT");
        }
    }

    public virtual void Main()
    {
        AUDIO = (audiomanager) GameObject.Find("ROOT").GetComponent(typeof(audiomanager));
    }
}
