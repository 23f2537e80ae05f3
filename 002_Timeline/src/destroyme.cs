/*
 * On any collision, spawns the WHITEPARTICLES and FLASHPARTICLE prefabs at this object's position
 * and rotation, then destroys the object. Both prefabs are loaded from Resources once, in Start.
 */
using UnityEngine;

public class destroyme : MonoBehaviour {

	audiomanager AUDIO;
	
	GameObject particlesprefab;
	GameObject particlesflash;
	
	void Start () {
	AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();
	particlesprefab = Resources.Load("WHITEPARTICLES") as GameObject;
	particlesflash = Resources.Load("FLASHPARTICLE") as GameObject;
	}
	
	
	
	void OnCollisionEnter()
	{
		Instantiate(particlesprefab, transform.position, transform.rotation);
		Instantiate(particlesflash, transform.position, transform.rotation);
		Destroy(gameObject);
	}

}
