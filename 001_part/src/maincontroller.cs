/*
 * Runs the player from LateUpdate. Keys 1, 2 and 3 switch the held item between hand, gun and
 * multitool, and escape opens or closes the quit menu. While ROOT allows it, the character also
 * moves and is respawned if it falls too low. All shared state lives on the globalvars component
 * of the ROOT object, which Main looks up; Main then delays INIT by 0.1 seconds.
 */
using UnityEngine;

[System.Serializable]
public class maincontroller : MonoBehaviour
{
	public globalvars ROOT;			
	private audiomanager AUDIO;   
		       	
	public GameObject playerCAMERA;
	public int mouseSensitivity = 10;
	public bool isjumping;
	private int ypos= 1;
	private Vector3 rotateDirection;
	public GameObject gun1;
	public GameObject multitool;
	public GameObject ARM;
	
	public CharacterController controller;
	public float speed = 6.0f;
    public float jumpSpeed = 100f;
    public float gravity = 25f;
    private Vector3 moveDirection = Vector3.zero;
    private float vSpeed= 0.0f;
		
	/// <summary>
	/// GameObject.Find returns only active objects, so gun1 and multitool must still be active when
	/// this runs; after it hides them, a second call finds nothing and SetActive fails.
	/// </summary>
	public virtual void INIT ()
	{
		print("INIT"); 
		
		ROOT.itemMODE= 1;
		
		gun1= GameObject.Find("gun1");
		gun1.SetActive(false);
		
		multitool= GameObject.Find("multitool");
		multitool.SetActive(false);
		
		ARM.GetComponent<Animation>().Play("armhandidle");
	}
	
	/// <summary>
	/// Mode 1 is hand, 2 is gun and 3 is multitool; any other value changes nothing but still
	/// prints the mode. Each switch cancels the listed reset calls pending on ROOT.
	/// </summary>
	public virtual void SETITEMMODE(int mode)
	{
		if(mode==1){
			ROOT.CancelInvoke("RESETTOIDLEMULTITOOL");
			ROOT.itemMODE= 1;
			gun1.SetActive(false);
			multitool.SetActive(false);
			ARM.GetComponent<Animation>().CrossFade("armhandidle");
		}else if(mode==2){
			ROOT.CancelInvoke("RESETTOIDLE");
			ROOT.CancelInvoke("RESETTOIDLEMULTITOOL");
			ROOT.itemMODE= 2;
			gun1.SetActive(true);
			multitool.SetActive(false);
			ARM.GetComponent<Animation>().CrossFade("armgunidle");
		}else if(mode==3){
			ROOT.CancelInvoke("RESETTOIDLE");
			ROOT.itemMODE= 3;
			gun1.SetActive(false);
			multitool.SetActive(true);
			ARM.GetComponent<Animation>().CrossFade("armmultitoolidle");
		}
		print("MODE = " + ROOT.itemMODE);
	}
	
	public virtual void LateUpdate()
	{
		if (Input.GetMouseButtonDown(0))
		{
			if(ROOT.itemMODE==3)
			ROOT.USEMULTITOOL();
		}
		
		
		// These three branches repeat SETITEMMODE 1, 2 and 3 line for line, so a change to one
		// belongs in both.
		if (Input.GetKeyUp("1")){
			ROOT.CancelInvoke("RESETTOIDLEMULTITOOL");
			ROOT.itemMODE= 1;
			gun1.SetActive(false);
			multitool.SetActive(false);
			ARM.GetComponent<Animation>().CrossFade("armhandidle");
		}
		if (Input.GetKeyUp("2")){
			ROOT.CancelInvoke("RESETTOIDLE");
			ROOT.CancelInvoke("RESETTOIDLEMULTITOOL");
			ROOT.itemMODE= 2;
			gun1.SetActive(true);
			multitool.SetActive(false);
			ARM.GetComponent<Animation>().CrossFade("armgunidle");
		}
		if (Input.GetKeyUp("3")){
			ROOT.CancelInvoke("RESETTOIDLE");
			ROOT.itemMODE= 3;
			gun1.SetActive(false);
			multitool.SetActive(true);
			ARM.GetComponent<Animation>().CrossFade("armmultitoolidle");
		}
		
		
		// Escape toggles the quit menu with ROOT.quitting as its state. Opening raises
		// ROOT.UIopen, frees the cursor and sets mouseactive, which halts movement here and in
		// mouselook; closing clears both flags and destroys the object tagged QUITUI.
		if (Input.GetKeyUp("escape")){
			if(ROOT.quitting == false){
				ROOT.UIopen= ROOT.UIopen+1;
				ROOT.quitting=true;
				// Unlock and show cursor
				Cursor.lockState = CursorLockMode.None;
				ROOT.mouseactive= true;
				Instantiate(Resources.Load("UI/QUITGAME") as GameObject);
			}else if(ROOT.quitting == true){
				print("EXIT QUIT");
				ROOT.quitting= false;
				ROOT.mouseactive= false;
				ROOT.CLOSEUI();
				Destroy (GameObject.FindWithTag("QUITUI"));
			}
		}
		
		
		# region TESTING
		if (ROOT.TESTING == true)
		{
			  if (Input.GetKeyUp("r")){
				  print("RESET ALL VARS");
				  ROOT.RESETALLVARS();
			  }
			  if (Input.GetKeyUp("8")){
				  print("SET PLAYER TO POSITION 1");
				  ROOT.SETPLAYERTO("PLAYERSTART");
			  }
			  if (Input.GetKeyUp("9")){
				  print("SET PLAYER TO POSITION 2");
				  ROOT.SETPLAYERTO("PLAYERSTART2");
			  }
			  if (Input.GetKeyUp("0")){
				  print("SET PLAYER TO POSITION 3");
				  ROOT.SETPLAYERTO("PLAYERSTART3");
			  }
		}
		# endregion
		
	
		// The fall check runs before the move, so a respawn takes effect ahead of this frame's
		// motion.
		if (ROOT.move == true && ROOT.mouseactive == false )
		{
			//PLAYERCONTROLLER
			CheckYPOS2LOW();
			PlayerController();
		}
	}
	
	public virtual void PlayerController()
	{
		CharacterController controller = (CharacterController) GetComponent(typeof(CharacterController));
        moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
	
        moveDirection = transform.TransformDirection(moveDirection);
        moveDirection *= speed;
        
        if (controller.isGrounded) {
            
            // A small downward speed while grounded keeps the controller touching the floor, so
            // isGrounded stays true on the next Move.
            vSpeed = -1;
            if (Input.GetButtonDown ("Jump")) {
               vSpeed = jumpSpeed;
            }
        }
        // With the defaults, a jump at 100 rises for 100 / 25 = 4 seconds; at 60 fps the first
        // frame moves up (100 - 25/60) / 60 ≈ 1.66 units.
        vSpeed -= gravity * Time.deltaTime;
        moveDirection.y = vSpeed;
        controller.Move(moveDirection * Time.deltaTime);	
	}
			
	/// <summary>
	/// The int cast truncates toward zero. At y = -10.7, ypos is -10, so with ROOT.toolow = -10 no
	/// respawn happens until y reaches -11. STARTPOS values other than 1 to 3 respawn nowhere.
	/// </summary>
	public virtual void CheckYPOS2LOW()
	{
		ypos= (int)transform.localPosition.y;
		
		
		//IF PLAYER RUNS OFF MAP (IS TOO LOW), PUT IT BACK TO STARTPOS
		if(ypos< ROOT.toolow){
			if(ROOT.STARTPOS==1){
				ROOT.SETPLAYERTO("PLAYERSTART");
			}else if(ROOT.STARTPOS==2){
				ROOT.SETPLAYERTO("PLAYERSTART2");
			}else if(ROOT.STARTPOS==3){
				ROOT.SETPLAYERTO("PLAYERSTART3");
			}
		}
	}
	
	
	public virtual void Main ()
	{
		// Needs a scene object named ROOT carrying globalvars and audiomanager, and one named
		// armANIM.
		ROOT= GameObject.Find("ROOT").GetComponent(typeof(globalvars)) as globalvars;
		AUDIO= GameObject.Find("ROOT").GetComponent(typeof(audiomanager)) as audiomanager;
			
		ARM= GameObject.Find("armANIM");
		
		controller = GetComponent(typeof(CharacterController)) as CharacterController;
		
		ROOT.currentlevel= 1;
		ROOT.itemMODE= 1;
		
		Invoke("INIT", 0.1f); 
	}
}
