/*
 * Defines only an empty public constructor and adds no fields or callbacks.
 */
using UnityEngine;

public class terminalCONTROL : MonoBehaviour {
    

    public terminalCONTROL()
    { }
}
