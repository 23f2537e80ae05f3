/*
 * Turns the object every frame at fixed per-axis rates from the inspector, in degrees per second.
 * speedy turns about Vector3.left, so positive values rotate about negative x.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class rotator : MonoBehaviour
{
    public float speedx;
    public float speedy;
    public float speedz;

    public rotator()
    {
    }

    public virtual void Update()
    {
        transform.Rotate(Vector3.up *speedx * Time.deltaTime);
        transform.Rotate(Vector3.left * speedy * Time.deltaTime);
        transform.Rotate(Vector3.forward * speedz * Time.deltaTime);
    }

    public virtual void Main()
    {
    }
}
