/*
 * Spreads this object from zero x and z scale over ten seconds.
 */
using UnityEngine;

public class puddlegrow : MonoBehaviour {

	// Use this for initialization
	void Start () {



        iTween.ScaleFrom(this.gameObject, iTween.Hash("scale", new Vector3(0, 1, 0), "time", 10));

    }

}
