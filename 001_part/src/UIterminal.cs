/*
 * Empty behaviour holding no state; constructor and Main are bodiless.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class UIterminal : MonoBehaviour
{
    public UIterminal()
    {
    }

    public virtual void Main()
    {
    }
}
