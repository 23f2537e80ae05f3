/*
 * When the Player enters the trigger, it removes its SphereCollider and waits a random whole
 * number of seconds. Then it plays a sound and the "nanodie" animation, removes its hit children,
 * spawns shockOBJECT and gives 500 points once. Six seconds later it spawns puddleOBJECT at the
 * child "poddlepos". The DEAD flag makes the trigger fire only once.
 */
using UnityEngine;

public class triggernanodie : MonoBehaviour {
    /// <summary>
    /// These are ints, so Random.Range excludes randomhigh. The values 2 and 5 give a delay of 2, 3
    /// or 4 seconds, and equal values give randomlow.
    /// </summary>
    public int randomlow;
    public int randomhigh;
    private int DEAD = 0;
    private bool scoreadded = false;
	void Start ()
    {
        ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
        puddleOFFSET = new Vector3(2, 0, 2);
	}
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            if (DEAD == 0)
            {
                DEAD = 1;
                //DELETE OTHER COLLIDER
                Destroy(GetComponent<SphereCollider>());
                //RANDOM AUDIO START
                Invoke("PLAYSOUND", Random.Range(randomlow, randomhigh));
            }
        }
    }
    private void PLAYSOUND()
    {
        print("PLAY NANO SOUND");
        //PLAY CRY
        GetComponent<AudioSource>().Play();
        //PLAY DIE & SPASM
        GetComponent<Animation>().Play("nanodie");
        // Each of these children must exist, because transform.Find returns null for a missing
        // name and reading .gameObject from it would throw.
        Destroy(transform.Find("HITBODY").gameObject);
        Destroy(transform.Find("HITHEAD").gameObject);
        Destroy(transform.Find("HITLEGS").gameObject);
        //OBJECTS
        Instantiate(shockOBJECT, transform.position, transform.rotation);
        Invoke("PUDDLE", 6f);

                            // The scoreadded flag makes sure the 500 points are given once for
                            // this creature.
                            if (!scoreadded)
                            {
                                scoreadded = true;
                                ROOT.SHOWSCORE(500);
                            }
    }
    private void PUDDLE()
    {
        // The puddle uses the marker's own position and rotation.
        GameObject thepos = transform.Find("poddlepos").gameObject;
        Instantiate(puddleOBJECT, thepos.transform.position, thepos.transform.rotation);
    }
    public GameObject puddleOBJECT;
    public GameObject shockOBJECT;
    private Vector3 puddleOFFSET;
    
    //REF
    private globalvars ROOT;
}
