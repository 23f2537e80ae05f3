/*
 * An empty behaviour whose only member, a public constructor, does nothing.
 */
using UnityEngine;

public class valveCONTROL : MonoBehaviour {

public valveCONTROL()
	{
	
	}
}
