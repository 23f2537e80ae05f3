/*
 * Empty behaviour whose constructor and Main have no body.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class terminalCONTROL : MonoBehaviour
{
    public terminalCONTROL()
    {
    }

    public virtual void Main()
    {
    }
}
