/*
 * Lets the player pick up one of 35 numbered crystals and keeps that pickup across sessions. Each
 * crystal instance polls in Update, and a fire-button press in item mode 1 with the mouse inactive
 * collects it only when the shared ROOT.LOOKINGAT string names its own ID. COLLECT removes the
 * object, spawns particles, plays a sound and shows a message and score. It then sets the matching
 * crystalNgot flag on globalvars and writes that flag, the running count and the score to
 * PlayerPrefs. Main looks up ROOT, AUDIO and the particle prefab and schedules CHECKIFCRYSTALSGOT,
 * which removes a crystal whose flag is already 1.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class collectcrystal : MonoBehaviour
{
    /// <summary>
    /// Main looks this up on the ROOT object, replacing any value set in the inspector.
    /// </summary>
    public audiomanager AUDIO;
    /// <summary>
    /// Set per instance in the inspector, and only values 1 to 35 are handled. The value n pairs
    /// with the look-at name "crystaln" and the flag crystalngot. Any other value leaves the
    /// crystal impossible to collect and never hidden at load.
    /// </summary>
    public int ID;
    /// <summary>
    /// Main loads this from Resources. If the asset is missing or is not a GameObject, the field
    /// stays null and the Instantiate call in COLLECT throws.
    /// </summary>
    private GameObject PARTICLES;
    /// <summary>
    /// Shared game state found by name. Update, COLLECT and CHECKIFCRYSTALSGOT all read it, so Main
    /// must have run before any of them.
    /// </summary>
    public globalvars ROOT;

    // Update is called once per frame
    public virtual void Update()
    {
        // Every crystal in the scene runs this check on the same click, and the chain below lets
        // only the one whose ID matches the looked-at name act. For example, when LOOKINGAT is
        // "crystal12", only the instance with ID 12 calls COLLECT(12), and every other instance
        // falls through all branches.
        if (Input.GetButtonDown("Fire1") && !ROOT.mouseactive && 1 == ROOT.itemMODE)
            if ("crystal1" == ROOT.LOOKINGAT && 1 == ID)
                COLLECT(1);
            else if ("crystal2" == ROOT.LOOKINGAT && 2 == ID)
            {
                // IDs 2, 8, 9 and 32 add a second message with first argument 3, sent after the
                // argument-2 message that COLLECT has already shown.
                COLLECT(2);
                ROOT.SHOWMESSAGE(3, "YOU COLLECTED A SECRET CRYSTAL");
            }
            else if ("crystal3" == ROOT.LOOKINGAT && 3 == ID)
                COLLECT(3);
            else if ("crystal4" == ROOT.LOOKINGAT && 4 == ID)
                COLLECT(4);
            else if ("crystal5" == ROOT.LOOKINGAT && 5 == ID)
                COLLECT(5);
            else if ("crystal6" == ROOT.LOOKINGAT && 6 == ID)
                COLLECT(6);
            else if ("crystal7" == ROOT.LOOKINGAT && 7 == ID)
                COLLECT(7);
            else if ("crystal8" == ROOT.LOOKINGAT && 8 == ID)
            {
                COLLECT(8);
                ROOT.SHOWMESSAGE(3, "YOU COLLECTED A SECRET CRYSTAL");
            }
            else if ("crystal9" == ROOT.LOOKINGAT && 9 == ID)
            {
                COLLECT(9);
                ROOT.SHOWMESSAGE(3, "YOU COLLECTED A SECRET CRYSTAL");
            }
            else if ("crystal10" == ROOT.LOOKINGAT && 10 == ID)
                COLLECT(10);
            else if ("crystal11" == ROOT.LOOKINGAT && 11 == ID)
                COLLECT(11);
            else if ("crystal12" == ROOT.LOOKINGAT && 12 == ID)
                COLLECT(12);
            else if ("crystal13" == ROOT.LOOKINGAT && 13 == ID)
                COLLECT(13);
            else if ("crystal14" == ROOT.LOOKINGAT && 14 == ID)
                COLLECT(14);
            else if ("crystal15" == ROOT.LOOKINGAT && 15 == ID)
                COLLECT(15);
            else if ("crystal16" == ROOT.LOOKINGAT && 16 == ID)
                COLLECT(16);
            else if ("crystal17" == ROOT.LOOKINGAT && 17 == ID)
                COLLECT(17);
            else if ("crystal18" == ROOT.LOOKINGAT && 18 == ID)
                COLLECT(18);
            else if ("crystal19" == ROOT.LOOKINGAT && 19 == ID)
                COLLECT(19);
            else if ("crystal20" == ROOT.LOOKINGAT && 20 == ID)
                COLLECT(20);
            else if ("crystal21" == ROOT.LOOKINGAT && 21 == ID)
                COLLECT(21);
            else if ("crystal22" == ROOT.LOOKINGAT && 22 == ID)
                COLLECT(22);
            else if ("crystal23" == ROOT.LOOKINGAT && 23 == ID)
                COLLECT(23);
            else if ("crystal24" == ROOT.LOOKINGAT && 24 == ID)
                COLLECT(24);
            else if ("crystal25" == ROOT.LOOKINGAT && 25 == ID)
                COLLECT(25);
            else if ("crystal26" == ROOT.LOOKINGAT && 26 == ID)
                COLLECT(26);
            else if ("crystal27" == ROOT.LOOKINGAT && 27 == ID)
                COLLECT(27);
            else if ("crystal28" == ROOT.LOOKINGAT && 28 == ID)
                COLLECT(28);
            else if ("crystal29" == ROOT.LOOKINGAT && 29 == ID)
                COLLECT(29);
            else if ("crystal30" == ROOT.LOOKINGAT && 30 == ID)
                COLLECT(30);
            else if ("crystal31" == ROOT.LOOKINGAT && 31 == ID)
                COLLECT(31);
            else if ("crystal32" == ROOT.LOOKINGAT && 32 == ID)
            {
                COLLECT(32);
                ROOT.SHOWMESSAGE(3, "YOU COLLECTED A SECRET CRYSTAL");
            }
            else if ("crystal33" == ROOT.LOOKINGAT && 33 == ID)
                COLLECT(33);
            else if ("crystal34" == ROOT.LOOKINGAT && 34 == ID)
                COLLECT(34);
            else if ("crystal35" == ROOT.LOOKINGAT && 35 == ID) COLLECT(35);
    }

    /// <summary>
    /// The num argument only feeds the log line. The flag to set is chosen from the ID field, which
    /// Update always keeps equal to num.
    /// </summary>
    public virtual void COLLECT(int num)
    {
        ROOT.TAKEOBJECT();
        // Destroy takes effect at the end of the frame, so every step below still runs on this
        // component.
        Destroy(gameObject);
        ROOT.SHOWSCORE(1000);
        print("CRYSTAL " + num + " COLLECTED");
        // The particles are rotated 90 degrees about X and left unparented, so they stay at the
        // crystal's spot after it is gone.
        Instantiate(PARTICLES, transform.position, Quaternion.Euler(90, 0, 0));
        AUDIO.playCRYSTAL();
        ROOT.SHOWMESSAGE(2, "YOU COLLECTED A CRYSTAL");
        // Each block runs only for this crystal's ID and only while its flag is still 0, so an
        // already set flag is not rewritten. The PlayerPrefs key matches the field name.
        if (1 == ID && 0 == ROOT.crystal1got)
        {
            ROOT.crystal1got = 1;
            PlayerPrefs.SetInt("crystal1got", 1);
            PlayerPrefs.Save();
        }

        if (2 == ID && 0 == ROOT.crystal2got)
        {
            ROOT.crystal2got = 1;
            PlayerPrefs.SetInt("crystal2got", 1);
            PlayerPrefs.Save();
        }

        if (3 == ID && 0 == ROOT.crystal3got)
        {
            ROOT.crystal3got = 1;
            PlayerPrefs.SetInt("crystal3got", 1);
            PlayerPrefs.Save();
        }

        if (4 == ID && 0 == ROOT.crystal4got)
        {
            ROOT.crystal4got = 1;
            PlayerPrefs.SetInt("crystal4got", 1);
            PlayerPrefs.Save();
        }

        if (5 == ID && 0 == ROOT.crystal5got)
        {
            ROOT.crystal5got = 1;
            PlayerPrefs.SetInt("crystal5got", 1);
            PlayerPrefs.Save();
        }

        if (6 == ID && 0 == ROOT.crystal6got)
        {
            ROOT.crystal6got = 1;
            PlayerPrefs.SetInt("crystal6got", 1);
            PlayerPrefs.Save();
        }

        if (7 == ID && 0 == ROOT.crystal7got)
        {
            ROOT.crystal7got = 1;
            PlayerPrefs.SetInt("crystal7got", 1);
            PlayerPrefs.Save();
        }

        if (8 == ID && 0 == ROOT.crystal8got)
        {
            ROOT.crystal8got = 1;
            PlayerPrefs.SetInt("crystal8got", 1);
            PlayerPrefs.Save();
        }

        if (9 == ID && 0 == ROOT.crystal9got)
        {
            ROOT.crystal9got = 1;
            PlayerPrefs.SetInt("crystal9got", 1);
            PlayerPrefs.Save();
        }

        if (10 == ID && 0 == ROOT.crystal10got)
        {
            ROOT.crystal10got = 1;
            PlayerPrefs.SetInt("crystal10got", 1);
            PlayerPrefs.Save();
        }

        if (11 == ID && 0 == ROOT.crystal11got)
        {
            ROOT.crystal11got = 1;
            PlayerPrefs.SetInt("crystal11got", 1);
            PlayerPrefs.Save();
        }

        if (12 == ID && 0 == ROOT.crystal12got)
        {
            ROOT.crystal12got = 1;
            PlayerPrefs.SetInt("crystal12got", 1);
            PlayerPrefs.Save();
        }

        if (13 == ID && 0 == ROOT.crystal13got)
        {
            ROOT.crystal13got = 1;
            PlayerPrefs.SetInt("crystal13got", 1);
            PlayerPrefs.Save();
        }

        if (14 == ID && 0 == ROOT.crystal14got)
        {
            ROOT.crystal14got = 1;
            PlayerPrefs.SetInt("crystal14got", 1);
            PlayerPrefs.Save();
        }

        if (15 == ID && 0 == ROOT.crystal15got)
        {
            ROOT.crystal15got = 1;
            PlayerPrefs.SetInt("crystal15got", 1);
            PlayerPrefs.Save();
        }

        if (16 == ID && 0 == ROOT.crystal16got)
        {
            ROOT.crystal16got = 1;
            PlayerPrefs.SetInt("crystal16got", 1);
            PlayerPrefs.Save();
        }

        if (17 == ID && 0 == ROOT.crystal17got)
        {
            ROOT.crystal17got = 1;
            PlayerPrefs.SetInt("crystal17got", 1);
            PlayerPrefs.Save();
        }

        if (18 == ID && 0 == ROOT.crystal18got)
        {
            ROOT.crystal18got = 1;
            PlayerPrefs.SetInt("crystal18got", 1);
            PlayerPrefs.Save();
        }

        if (19 == ID && 0 == ROOT.crystal19got)
        {
            ROOT.crystal19got = 1;
            PlayerPrefs.SetInt("crystal19got", 1);
            PlayerPrefs.Save();
        }

        if (20 == ID && 0 == ROOT.crystal20got)
        {
            ROOT.crystal20got = 1;
            PlayerPrefs.SetInt("crystal20got", 1);
            PlayerPrefs.Save();
        }

        if (21 == ID && 0 == ROOT.crystal21got)
        {
            ROOT.crystal21got = 1;
            PlayerPrefs.SetInt("crystal21got", 1);
            PlayerPrefs.Save();
        }

        if (22 == ID && 0 == ROOT.crystal22got)
        {
            ROOT.crystal22got = 1;
            PlayerPrefs.SetInt("crystal22got", 1);
            PlayerPrefs.Save();
        }

        if (23 == ID && 0 == ROOT.crystal23got)
        {
            ROOT.crystal23got = 1;
            PlayerPrefs.SetInt("crystal23got", 1);
            PlayerPrefs.Save();
        }

        if (24 == ID && 0 == ROOT.crystal24got)
        {
            ROOT.crystal24got = 1;
            PlayerPrefs.SetInt("crystal24got", 1);
            PlayerPrefs.Save();
        }

        if (25 == ID && 0 == ROOT.crystal25got)
        {
            ROOT.crystal25got = 1;
            PlayerPrefs.SetInt("crystal25got", 1);
            PlayerPrefs.Save();
        }

        if (26 == ID && 0 == ROOT.crystal26got)
        {
            ROOT.crystal26got = 1;
            PlayerPrefs.SetInt("crystal26got", 1);
            PlayerPrefs.Save();
        }

        if (27 == ID && 0 == ROOT.crystal27got)
        {
            ROOT.crystal27got = 1;
            PlayerPrefs.SetInt("crystal27got", 1);
            PlayerPrefs.Save();
        }

        if (28 == ID && 0 == ROOT.crystal28got)
        {
            ROOT.crystal28got = 1;
            PlayerPrefs.SetInt("crystal28got", 1);
            PlayerPrefs.Save();
        }

        if (29 == ID && 0 == ROOT.crystal29got)
        {
            ROOT.crystal29got = 1;
            PlayerPrefs.SetInt("crystal29got", 1);
            PlayerPrefs.Save();
        }

        if (30 == ID && 0 == ROOT.crystal30got)
        {
            ROOT.crystal30got = 1;
            PlayerPrefs.SetInt("crystal30got", 1);
            PlayerPrefs.Save();
        }

        if (31 == ID && 0 == ROOT.crystal31got)
        {
            ROOT.crystal31got = 1;
            PlayerPrefs.SetInt("crystal31got", 1);
            PlayerPrefs.Save();
        }

        if (32 == ID && 0 == ROOT.crystal32got)
        {
            ROOT.crystal32got = 1;
            PlayerPrefs.SetInt("crystal32got", 1);
            PlayerPrefs.Save();
        }

        if (33 == ID && 0 == ROOT.crystal33got)
        {
            ROOT.crystal33got = 1;
            PlayerPrefs.SetInt("crystal33got", 1);
            PlayerPrefs.Save();
        }

        if (34 == ID && 0 == ROOT.crystal34got)
        {
            ROOT.crystal34got = 1;
            PlayerPrefs.SetInt("crystal34got", 1);
            PlayerPrefs.Save();
        }

        if (35 == ID && 0 == ROOT.crystal35got)
        {
            ROOT.crystal35got = 1;
            PlayerPrefs.SetInt("crystal35got", 1);
            PlayerPrefs.Save();
        }

        // The count rises on every COLLECT call, independent of the flag checks above.
        ROOT.crystalsgot = ROOT.crystalsgot + 1;
        PlayerPrefs.SetInt("crystalsgot", ROOT.crystalsgot);
        // This saves whatever ROOT.score holds at this point, after the SHOWSCORE call near the
        // top.
        PlayerPrefs.SetInt("score", ROOT.score);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// At most one line can match, because ID selects a single flag. A crystal whose flag is 0 is
    /// left in place.
    /// </summary>
    public virtual void CHECKIFCRYSTALSGOT()
    {
        if (1 == ID && 1 == ROOT.crystal1got) Destroy(gameObject);
        if (2 == ID && 1 == ROOT.crystal2got) Destroy(gameObject);
        if (3 == ID && 1 == ROOT.crystal3got) Destroy(gameObject);
        if (4 == ID && 1 == ROOT.crystal4got) Destroy(gameObject);
        if (5 == ID && 1 == ROOT.crystal5got) Destroy(gameObject);
        if (6 == ID && 1 == ROOT.crystal6got) Destroy(gameObject);
        if (7 == ID && 1 == ROOT.crystal7got) Destroy(gameObject);
        if (8 == ID && 1 == ROOT.crystal8got) Destroy(gameObject);
        if (9 == ID && 1 == ROOT.crystal9got) Destroy(gameObject);
        if (10 == ID && 1 == ROOT.crystal10got) Destroy(gameObject);
        if (11 == ID && 1 == ROOT.crystal11got) Destroy(gameObject);
        if (12 == ID && 1 == ROOT.crystal12got) Destroy(gameObject);
        if (13 == ID && 1 == ROOT.crystal13got) Destroy(gameObject);
        if (14 == ID && 1 == ROOT.crystal14got) Destroy(gameObject);
        if (15 == ID && 1 == ROOT.crystal15got) Destroy(gameObject);
        if (16 == ID && 1 == ROOT.crystal16got) Destroy(gameObject);
        if (17 == ID && 1 == ROOT.crystal17got) Destroy(gameObject);
        if (18 == ID && 1 == ROOT.crystal18got) Destroy(gameObject);
        if (19 == ID && 1 == ROOT.crystal19got) Destroy(gameObject);
        if (20 == ID && 1 == ROOT.crystal20got) Destroy(gameObject);
        if (21 == ID && 1 == ROOT.crystal21got) Destroy(gameObject);
        if (22 == ID && 1 == ROOT.crystal22got) Destroy(gameObject);
        if (23 == ID && 1 == ROOT.crystal23got) Destroy(gameObject);
        if (24 == ID && 1 == ROOT.crystal24got) Destroy(gameObject);
        if (25 == ID && 1 == ROOT.crystal25got) Destroy(gameObject);
        if (26 == ID && 1 == ROOT.crystal26got) Destroy(gameObject);
        if (27 == ID && 1 == ROOT.crystal27got) Destroy(gameObject);
        if (28 == ID && 1 == ROOT.crystal28got) Destroy(gameObject);
        if (29 == ID && 1 == ROOT.crystal29got) Destroy(gameObject);
        if (30 == ID && 1 == ROOT.crystal30got) Destroy(gameObject);
        if (31 == ID && 1 == ROOT.crystal31got) Destroy(gameObject);
        if (32 == ID && 1 == ROOT.crystal32got) Destroy(gameObject);
        if (33 == ID && 1 == ROOT.crystal33got) Destroy(gameObject);
        if (34 == ID && 1 == ROOT.crystal34got) Destroy(gameObject);
        if (35 == ID && 1 == ROOT.crystal35got) Destroy(gameObject);
    }

    public virtual void Main()
    {
        // Both lookups need a scene object named exactly ROOT that carries globalvars and
        // audiomanager. Otherwise GameObject.Find returns null and the GetComponent call throws.
        ROOT = (globalvars) GameObject.Find("ROOT").GetComponent(typeof(globalvars));
        AUDIO = (audiomanager) GameObject.Find("ROOT").GetComponent(typeof(audiomanager));
        // Resources.Load takes a path inside a Resources folder, without a file extension. The as
        // cast yields null if the loaded asset is not a GameObject.
        PARTICLES = Resources.Load("particles/P-crystal") as GameObject;
        // Invoke calls the method by its name string after 0.1 seconds, so renaming
        // CHECKIFCRYSTALSGOT breaks this without any compile error.
        Invoke("CHECKIFCRYSTALSGOT", 0.1f);
    }
}
