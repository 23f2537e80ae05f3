/*
 * Empty behaviour with no fields and empty constructor and Main.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang;

[Serializable]
public class videotest : MonoBehaviour
{
    public videotest()
    {
    }

    public virtual void Main()
    {
    }
}
