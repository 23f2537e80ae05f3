/*
 * Scrolls the main texture horizontally. Update grows offset by frame time times scrollSpeed over
 * ten, so the default 0.5 shifts 0.05 per second, with y fixed at 0.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class scrolluvsbasic : MonoBehaviour
{
    public float scrollSpeed;
    public float offset;
    public float rotate;

    public scrolluvsbasic()
    {
        scrollSpeed = 0.5f;
    }

    public virtual void Update()
    {
        offset += Time.deltaTime*scrollSpeed/10f;
        GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(offset, 0));
    }

    public virtual void Main()
    {
    }
}
