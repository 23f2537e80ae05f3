/*
 * Empty behaviour with no state; constructor and Main are empty.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class unlockdoor1 : MonoBehaviour
{
    public unlockdoor1()
    {
    }

    public virtual void Main()
    {
    }
}
