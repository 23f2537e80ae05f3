/*
 * Empty behaviour with no fields; Start, Update and Main have no body.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class RUN : MonoBehaviour
{
    public RUN()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
