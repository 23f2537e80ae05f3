/*
 * When a collider tagged "Bullet" hits this object, it sends "camhit" to this object and its
 * ancestors, where spycamcontrol handles it.
 */
using UnityEngine;

public class spycamhit : MonoBehaviour {

    private void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Bullet")
        {
            gameObject.SendMessageUpwards("camhit");
        }
    }
}
