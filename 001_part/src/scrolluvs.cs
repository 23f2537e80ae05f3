/*
 * Scrolls the main texture diagonally. Update grows each offset by frame time times speed over
 * ten, so the default 0.5 shifts 0.05 of the texture per second on each axis.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class scrolluvs : MonoBehaviour
{
    private float offsetX;

    public float scrollSpeedX;
    private float offsetY;

    public float scrollSpeedY;

    public scrolluvs()
    {
        scrollSpeedX = 0.5f;
        scrollSpeedY = 0.5f;
    }

    public virtual void Update()
    {
        offsetX += Time.deltaTime*scrollSpeedX/10f;
        offsetY += Time.deltaTime*scrollSpeedY/10f;
        // Renderer.material gives this renderer its own material instance, so others sharing the
        // material don't scroll.
        GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(offsetX, offsetY));
    }

    public virtual void Main()
    {
    }
}
