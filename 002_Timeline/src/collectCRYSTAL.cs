/*
 * Lets the player pick up one of ten crystals. Each crystal carries an ID from 1 to 10. Every
 * frame it checks whether the player is pressing, the mouse is not active and LOOKINGAT names the
 * crystal with the same number. If so, COLLECT removes the crystal, spawns a particle effect,
 * plays a sound and adds one to the shared crystal count.
 */
using UnityEngine;

public class collectCRYSTAL : MonoBehaviour {

    globalvars ROOT;
    audiomanager AUDIO;
    public int ID;

    GameObject PARTICLES;

	// Use this for initialization
	void Start ()
    {
        ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
        AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();

        PARTICLES = Resources.Load("particles/P-crystal") as GameObject;

	}
	
	// Update is called once per frame
	void Update ()
    {

        if (ROOT.PRESSING == 1 && ROOT.mouseactive == false)
        {

            // For example, ID 3 is collected only when LOOKINGAT is "crystal3"; an ID outside 1 to
            // 10 is never collected.
            if (ROOT.LOOKINGAT == "crystal1" && ID == 1)
            {
                COLLECT(1);

            }else
            if (ROOT.LOOKINGAT == "crystal2" && ID == 2)
            {
                COLLECT(2);

            }else
            if (ROOT.LOOKINGAT == "crystal3" && ID == 3)
            {
                COLLECT(3);

            }else
            if (ROOT.LOOKINGAT == "crystal4" && ID == 4)
            {
                COLLECT(4);

            }else
            if (ROOT.LOOKINGAT == "crystal5" && ID == 5)
            {
                COLLECT(5);

            }else
            if (ROOT.LOOKINGAT == "crystal6" && ID == 6)
            {
                COLLECT(6);

            }else
            if (ROOT.LOOKINGAT == "crystal7" && ID == 7)
            {
                COLLECT(7);

            }
            else
            if (ROOT.LOOKINGAT == "crystal8" && ID == 8)
            {
                COLLECT(8);

            }
            else
            if (ROOT.LOOKINGAT == "crystal9" && ID == 9)
            {
                COLLECT(9);

            }
            else
            if (ROOT.LOOKINGAT == "crystal10" && ID == 10)
            {
                COLLECT(10);

            }

        }
    }

    void COLLECT(int num)
    {
        // Unity's Destroy takes effect at the end of the frame, so transform.position below still
        // holds this crystal's position.
        Destroy(this.gameObject);
        print("CRYSTAL " + num + " COLLECTED");

        Instantiate(PARTICLES, transform.position, Quaternion.Euler(90, 0, 0));


        AUDIO.playCRYSTAL();

        ROOT.crystalsgot++;
        // The message reads the updated shared count, such as "YOU HAVE 4 of 10" after the fourth
        // pickup.
        ROOT.SHOWMESSAGE(3, "YOU COLLECTED A CRYSTAL - YOU HAVE " + ROOT.crystalsgot + " of 10");

    }

}
