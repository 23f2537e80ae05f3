/*
 * Spins the object about three axes. Main picks each speed between -10 and 10 and jumps the
 * rotation ahead by 350 times that speed. Update then keeps turning it by speed times frame time.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class ROTATEall3axis : MonoBehaviour
{
    public float speedx;
    public float speedy;
    public float speedz;

    public ROTATEall3axis()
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
        speedx = UnityEngine.Random.Range(-10f, 10f);
        speedy = UnityEngine.Random.Range(-10f, 10f);
        speedz = UnityEngine.Random.Range(-10f, 10f);
        // One-off starting offset: for example, speedx 4 turns it 1400 degrees, which lands at
        // 320.
        transform.Rotate(Vector3.up *speedx *350);
        transform.Rotate(Vector3.left * speedy *350);
        transform.Rotate(Vector3.forward * speedz *350);
    }
}
