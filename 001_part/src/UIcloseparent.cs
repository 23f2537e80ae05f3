/*
 * Empty behaviour with no fields; constructor and Main do nothing.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class UIcloseparent : MonoBehaviour
{
    public UIcloseparent()
    {
    }

    public virtual void Main()
    {
    }
}
