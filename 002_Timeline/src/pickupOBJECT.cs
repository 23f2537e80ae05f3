/*
 * Picks up and drops objects with the right mouse button and floats a held object in front of the
 * camera. Each frame PICKUP handles the click before CARRYING moves the held object, and both copy
 * the carrying state and held name into ROOT. Pickup needs ROOT.itemMODE equal to 1, a ray hit
 * within pickupdistance and a Pickupable tag; dropping needs only the click.
 */
using UnityEngine;

public class pickupOBJECT : MonoBehaviour {

    globalvars ROOT;
    public int pickupdistance = 2;
    public float CAMdistance = 2.0f;
    public float smooth = 5;

    GameObject mainCamera;
    public GameObject carriedOBJECT;
    public float distance = 2f;
    public bool carryingsomething;
    Ray ray;
    RaycastHit hit;
    public string clicked;

    // Use this for initialization
    void Start () {
        ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
        mainCamera = GameObject.FindWithTag("MainCamera");
    }
	
	// Update is called once per frame
	void Update () {
        PICKUP();
        CARRYING();
    }

    /// <summary>
    /// Eases the held object toward the point CAMdistance ahead of the camera by a fraction
    /// Time.deltaTime * smooth of the gap; at 60 fps with smooth 5 that is about 8% per frame.
    /// </summary>
    void CARRYING()
    {
        if (carryingsomething == true)
        {
        if (carriedOBJECT.transform.position != mainCamera.transform.position + mainCamera.transform.forward * CAMdistance)
            {
                ROOT.carriedname = carriedOBJECT.name;
                print("CARRIED NAME = " + ROOT.carriedname);
                carriedOBJECT.transform.position = Vector3.Lerp(carriedOBJECT.transform.position, mainCamera.transform.position + mainCamera.transform.forward * CAMdistance, Time.deltaTime * smooth);

        }
        }
    }

    void PICKUP()
    { 
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        
        if (Input.GetMouseButtonUp(1) && carryingsomething == false && ROOT.itemMODE == 1)
        {
            if (Physics.Raycast(ray, out hit, pickupdistance))
            {
                clicked = hit.collider.name;

                Debug.Log("HIT INFO = " + hit.transform.tag);
                if (hit.transform.tag == "Pickupable")
                {
                    Debug.Log("PICKED");
                    carryingsomething = true;
                    ROOT.carryingsomething = true;
                    carriedOBJECT = hit.transform.gameObject;
                    // Parenting to the camera makes the object follow the view, and gravity is
                    // switched off so it does not fall while held.
                    carriedOBJECT.transform.parent = mainCamera.transform;
                    carriedOBJECT.GetComponent<Rigidbody>().useGravity = false;
                    carriedOBJECT.transform.position = mainCamera.transform.position + mainCamera.transform.forward * CAMdistance;
                }

            }
        }

        else if (Input.GetMouseButtonUp(1) && carryingsomething == true)
        {
            print("DROP ITEM");
            carryingsomething = false;
            ROOT.carryingsomething = false;

            carriedOBJECT.transform.parent = null;
            ROOT.carriedname = string.Empty;
            carriedOBJECT.GetComponent<Rigidbody>().useGravity = true;
        }

    }


}
