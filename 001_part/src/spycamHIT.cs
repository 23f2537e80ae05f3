/*
 * On a Bullet-tagged collision, sends camhit to this object and each ancestor with a method of
 * that name.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class spycamHIT : MonoBehaviour
{
    public spycamHIT()
    {
    }

    public virtual void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Bullet") gameObject.SendMessageUpwards("camhit");
    }

    public virtual void Main()
    {
    }
}
