/*
 * An empty behaviour whose Start and Update methods do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class pc1control : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{		
	}
}
