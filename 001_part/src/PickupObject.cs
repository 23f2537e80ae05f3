/*
 * Lets the player carry objects with the right mouse button. PICKUP, run first each Update,
 * raycasts from the mouse position and, in hand mode, grabs a close Pickupable object by parenting
 * it to the camera with gravity off; a second click releases it. CARRYING then eases the held
 * object toward a point CAMdistance in front of the camera. The carrying flag is mirrored into
 * ROOT.carryingsomething and the object's name into ROOT.carriedname.
 */
using UnityEngine;

[System.Serializable]
public class PickupObject : MonoBehaviour
{
	public globalvars ROOT;
	
	private GameObject mainCamera;
	
	public int pickupdistance;
	public float CAMdistance;
	public float smooth;

	public GameObject carriedOBJECT;
	bool carryingsomething;

	Ray ray; 
	RaycastHit hit;
	
	//identifying what we are interacting with
	object clicked;
	
	object distance;

	
	public virtual void Start()
	{
		mainCamera = GameObject.FindWithTag("MainCamera");
	}

	
	public virtual void Update()
	{
		PICKUP();
		CARRYING();
	}

	
	public virtual void CARRYING()
	{
		// Vector3 != is Unity's approximate comparison, so easing stops within about 0.00001 of
		// the target. Each step covers deltaTime × smooth of the gap: smooth 5 at 60 fps moves
		// about 8% per frame.
		if(carryingsomething == true && carriedOBJECT.transform.position != mainCamera.transform.position + mainCamera.transform.forward * CAMdistance){
			ROOT.carriedname= carriedOBJECT.name;
			print("CARRIED NAME = "+ROOT.carriedname);
			
			//move the object closer in while we're carrying it
			carriedOBJECT.transform.position = Vector3.Lerp(carriedOBJECT.transform.position, mainCamera.transform.position + mainCamera.transform.forward * CAMdistance, Time.deltaTime * smooth);
		}
	}
	
	
	public virtual void PICKUP()
	{		
		ray= Camera.main.ScreenPointToRay(Input.mousePosition);
		
		
		// A pickup needs itemMODE 1, but the drop branch below works in any mode.
		if(Input.GetMouseButtonUp(1) && carryingsomething == false && ROOT.itemMODE==1)//if they clicked right mouse AND + theyre not carrying something
		{
			// The hit counts only if tagged Pickupable and closer than pickupdistance; with 3 from
			// Main, a hit at 2.9 units is grabbed and one at 3.0 is not.
			if (Physics.Raycast (ray, out hit)){//if they clicked on an object
				Debug.Log("RAYCAST");
				clicked= hit.collider.name;
				
				//if its a pickup-able object
				if(hit.transform.tag=="Pickupable" && hit.distance<pickupdistance){
					
					carryingsomething = true;
				    ROOT.carryingsomething= true;
				    ROOT.LEVITATE();
				    
					//remember the carried object
					carriedOBJECT= hit.transform.gameObject;
					
					
					//parent the carried object to the camera
					carriedOBJECT.transform.parent = mainCamera.transform;
					
					// Gravity stays off while held so the Rigidbody does not fall away from the
					// camera; the drop branch turns it back on.
					carriedOBJECT.GetComponent<Rigidbody>().useGravity = false;
							
					//set objects pos to in front of camera
					carriedOBJECT.transform.position = mainCamera.transform.position + mainCamera.transform.forward * CAMdistance;
					
				}
			}
			
		}else if(Input.GetMouseButtonUp(1) && carryingsomething == true){
			// The dropped object stays where it is, unparented and falling under gravity again.
			ROOT.RESETTOIDLE();
			
			print("DROP ITEM");
			carryingsomething = false;
			ROOT.carryingsomething= false;
			
			//remove parent form object
			carriedOBJECT.transform.parent = null;
			
			ROOT.carriedname= string.Empty;
			
			carriedOBJECT.GetComponent<Rigidbody>().useGravity = true;
		}
	}
		
	
	public virtual void Main()
	{
		ROOT= GameObject.Find("ROOT").GetComponent(typeof(globalvars)) as globalvars;
		
		pickupdistance= 3;
		CAMdistance= 2;
		smooth= 5;
	}
}
