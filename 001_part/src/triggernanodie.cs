/*
 * Empty behaviour; constructor and Main contain nothing.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class triggernanodie : MonoBehaviour
{
    public triggernanodie()
    {
    }

    public virtual void Main()
    {
    }
}
