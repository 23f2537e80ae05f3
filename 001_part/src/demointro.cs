/*
 * Serializable MonoBehaviour whose lone method, Main, has no statements.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class demointro : MonoBehaviour
{
    public virtual void Main()
    {
    }
}
