/*
 * When an object tagged Bullet hits this object, the particle prefab loaded in Start spawns at its
 * position and rotation, and this object is destroyed.
 */
using UnityEngine;

public class bullethit : MonoBehaviour
{
	GameObject particlesprefab;

	// Use this for initialization
	void Start ()
	{
		particlesprefab = Resources.Load("PIXELPARTICLES") as GameObject;
	}

	void OnCollisionEnter(Collision theCollision) {
		if (theCollision.gameObject.tag == "Bullet")
		{
			Instantiate(particlesprefab, this.transform.position, this.transform.rotation);		
			Destroy(gameObject);
			print("BOX HIT");
		}
	}
}
