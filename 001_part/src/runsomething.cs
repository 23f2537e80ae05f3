/*
 * When a Bullet-tagged object hits this one, sends RUN to targetOBJECT, but only if an active
 * object with that name is found.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class runsomething : MonoBehaviour
{
    public GameObject targetOBJECT;

    public runsomething()
    {
    }

    public virtual void OnCollisionEnter(Collision theCollision)
    {
        if (theCollision.gameObject.tag == "Bullet")
            if (GameObject.Find(targetOBJECT.name) != null) targetOBJECT.SendMessage("RUN");
    }

    public virtual void Main()
    {
    }
}
