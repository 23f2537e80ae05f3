/*
 * Empty behaviour: its constructor and Main have no body or state.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class UIFLOW : MonoBehaviour
{
    public UIFLOW()
    {
    }

    public virtual void Main()
    {
    }
}
