/*
 * Empty behaviour: no fields, and its constructor and Main do nothing.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class setmousespeed : MonoBehaviour
{
    public setmousespeed()
    {
    }

    public virtual void Main()
    {
    }
}
