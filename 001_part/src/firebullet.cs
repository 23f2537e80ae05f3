/*
 * Each frame Update calls Fire, which shoots a bullet when the fire button is pressed in item mode
 * 2. A shot spawns a bullet with a set velocity, adds muzzle particles and a 0.1-second light
 * flash, and plays the arm's shooting clip. REIDLE is scheduled one second later to return the arm
 * to its idle clip. Main sets the references and constants, so it must run before the first shot.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class firebullet : MonoBehaviour
{
    public audiomanager AUDIO;

    public GameObject actualbullet;
    public Rigidbody projectile;
    public float bulletlifetime;
    public float speed;
    public float fireRate;
    public GameObject instantiatedProjectile;
    public GameObject iP;

    private GameObject PARTICLES;
    public GameObject glight;

    public GameObject ARM;
    public globalvars ROOT;

    // Update is called once per frame
    public virtual void Update()
    {
        Fire();
    }

    public virtual void Fire()
    {
        // All five conditions must hold. GetButtonDown is true only in the frame the button goes
        // down, so holding it fires a single shot.
        if (2 == ROOT.itemMODE && ROOT.shoot == true && Input.GetButtonDown("Fire1") && !ROOT.carryingsomething &&
            !ROOT.mouseactive)
        {
            AUDIO.PLAYRANDOMLAZER();
            // Instantiate the projectile at the position and rotation of this transform
            instantiatedProjectile =
                Instantiate(actualbullet, transform.position, transform.rotation);
            projectile = (Rigidbody) instantiatedProjectile.GetComponent(typeof(Rigidbody));

            // Give the cloned object an initial velocity along the current
            // object's Z axis
            projectile.velocity = transform.TransformDirection(new Vector3(0, 0, speed));

            iP = Instantiate(PARTICLES, transform.position, Quaternion.Euler(0, 0, 0));
            // Parenting the muzzle particles to the "shootfromhere" object makes them follow the
            // muzzle as it moves.
            iP.transform.parent = GameObject.Find("shootfromhere").transform;
            showlight();

            // This stops the bullet from colliding with the collider on the shooter's root object.
            Physics.IgnoreCollision(
                ((Collider) instantiatedProjectile.GetComponent(typeof(Collider))),
                ((Collider) transform.root.GetComponent(typeof(Collider))));
            // Destroy the projectile after its lifetime
            Destroy(instantiatedProjectile, bulletlifetime);

            // Cancelling the pending REIDLE means each shot restarts the one-second timer, so an
            // earlier timer cannot switch the arm to idle during a later shot.
            CancelInvoke("REIDLE");
            ((Animation) ARM.GetComponent(typeof(Animation))).Stop();
            ((Animation) ARM.GetComponent(typeof(Animation))).Play("armgunshoot");
            // REIDLE and hidelight are invoked by name strings, so renaming either method silently
            // stops the call.
            Invoke("REIDLE", 1);
        }
    }

    public virtual void REIDLE()
    {
        // The idle clip is skipped if the item mode changed during the second after the shot.
        if (2 == ROOT.itemMODE)
            ((Animation) ARM.GetComponent(typeof(Animation))).Play("armgunidle");
    }

    public virtual void showlight()
    {
        glight.SetActive(true);
        // The light stays on for 0.1 seconds.
        Invoke("hidelight", 0.1f);
    }

    public virtual void hidelight()
    {
        glight.SetActive(false);
    }

    public virtual void Main()
    {
        ROOT = (globalvars) GameObject.Find("ROOT").GetComponent(typeof(globalvars));
        AUDIO = (audiomanager) GameObject.Find("ROOT").GetComponent(typeof(audiomanager));
        actualbullet = Resources.Load("bullet") as GameObject;
        // These assignments replace any inspector values. A bullet lives 2 seconds, so at speed 20
        // it covers about 40 units before it is destroyed.
        bulletlifetime = 2f;
        speed = 20;
        fireRate = 0.01f;
        PARTICLES = Resources.Load("particles/P-muzzleflash") as GameObject;
        glight = GameObject.Find("gunlight");
        glight.SetActive(false);
        ARM = GameObject.Find("armANIM");
    }
}
