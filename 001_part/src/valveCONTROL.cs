/*
 * Empty behaviour: nothing in its constructor or Main.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class valveCONTROL : MonoBehaviour
{
    public valveCONTROL()
    {
    }

    public virtual void Main()
    {
    }
}
