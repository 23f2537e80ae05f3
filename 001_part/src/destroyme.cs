/*
 * On its first collision, spawns two particle prefabs at its own position and rotation, destroys
 * its object and plays a random laser-hit sound. Main must first fill in the audio manager and the
 * prefabs from Resources.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class destroyme : MonoBehaviour
{
    public audiomanager AUDIO;
    public GameObject particlesprefab;
    public GameObject particlesflash;

    public virtual void OnCollisionEnter()
    {
        Instantiate(particlesprefab, transform.position, transform.rotation);
        Instantiate(particlesflash, transform.position, transform.rotation);
        // Destroy is deferred to the end of the frame, so the sound call below still runs.
        Destroy(gameObject);
        AUDIO.PLAYRANDOMLAZERHIT();
    }

    public virtual void Main()
    {
        AUDIO = (audiomanager) GameObject.Find("ROOT").GetComponent(typeof(audiomanager));
        particlesprefab = Resources.Load("WHITEPARTICLES") as GameObject;
        particlesflash = Resources.Load("FLASHPARTICLE") as GameObject;
    }
}
