/*
 * Turns the view with the mouse. Each frame, raw movement is scaled by ROOT.MOUSESPEED, smoothed,
 * and summed into _mouseAbsolute, a running pitch and yaw in degrees. Pitch goes on this camera on
 * top of its starting rotation; yaw goes on PLAYER, found in Main, or on the camera when there is
 * none. Nothing turns while ROOT.look is false or ROOT.mouseactive is true.
 */
using UnityEngine;

[System.Serializable]
public class mouselook : MonoBehaviour
{
	public globalvars ROOT;
	
	public Vector2 _mouseAbsolute;
	public Vector2 _smoothMouse;
	/// <summary>
	/// This is the total range in degrees per axis. The y value of 150 limits pitch to ±75, while
	/// 360 or more, as x has by default, leaves that axis unclamped.
	/// </summary>
	public Vector2 clampInDegrees= new Vector2(360.0f, 150.0f);
	public Vector2 sensitivity;
	public Vector2 smoothing= new Vector2(3.0f, 3.0f);
	public Vector2 targetDirection;
	public Vector2 targetCharacterDirection;
	public GameObject characterBody;
	public Quaternion xRotation;
	public Quaternion yRotation;
	
	public virtual void Start ()
	{
		// Set target direction to the camera's initial orientation.
		targetDirection = transform.localRotation.eulerAngles;
	
	    // Set target direction for the character body to its inital state.
	    if (characterBody)
	        targetCharacterDirection = characterBody.transform.localRotation.eulerAngles;
	}
	
	
	public virtual void Update () 
	{
		// Read every frame, so a change to ROOT.MOUSESPEED applies at once.
		sensitivity = new Vector2 (ROOT.MOUSESPEED, ROOT.MOUSESPEED);
		
		
		# region MOUSELOOK
		if(ROOT.look == true && ROOT.mouseactive == false)
		{
		    // Allow the script to clamp based on a desired target value.
		    Quaternion targetOrientation = Quaternion.Euler(targetDirection);
		    Quaternion targetCharacterOrientation = Quaternion.Euler(targetCharacterDirection);
		
		    // Get raw mouse input for a cleaner reading on more sensitive mice.
		    Vector2 mouseDelta = new Vector2(Input.GetAxisRaw("Mouse X"), Input.GetAxisRaw("Mouse Y"));
		    
		    // Scale input against the sensitivity setting and multiply that against the smoothing value.
		    mouseDelta = Vector2.Scale(mouseDelta, new Vector2(sensitivity.x * smoothing.x, sensitivity.y * smoothing.y));
		    
		    // Interpolate mouse movement over time to apply smoothing delta.
		    _smoothMouse.x = Mathf.Lerp (_smoothMouse.x, mouseDelta.x, 1f / smoothing.x);
		    // With smoothing 3 and MOUSESPEED 2, a steady raw delta of 1 becomes 6, and
		    // _smoothMouse goes 0, 2, 3.33, 4.22, closing a third of the gap each frame.
		    _smoothMouse.y = Mathf.Lerp (_smoothMouse.y, mouseDelta.y, 1f / smoothing.y);
		    
		    // Find the absolute mouse movement value from point zero.
		    _mouseAbsolute += _smoothMouse;
		    
		    // Prevent the camera from repeating more than 360 degrees.
		    if (clampInDegrees.x < 360)
		        _mouseAbsolute.x = Mathf.Clamp(_mouseAbsolute.x, -clampInDegrees.x * 0.5f, clampInDegrees.x * 0.5f);
		    
		    // Prevent the camera from repeating more than 360 degrees.
	        if (clampInDegrees.y < 360)
	            _mouseAbsolute.y = Mathf.Clamp(_mouseAbsolute.y, -clampInDegrees.y * 0.5f, clampInDegrees.y * 0.5f);
		    
		    // Rotate the camera around its local X axis.
		    xRotation = Quaternion.AngleAxis(-_mouseAbsolute.y, targetOrientation * Vector3.right);
		    // Negating y makes upward mouse motion tilt the view up.
		    transform.localRotation = xRotation;
		    
		    // Rotate the camera around its local Y axis.
		    transform.localRotation *= targetOrientation;
		    
		    // If there's a character body that acts as a parent to the camera
		    if (characterBody)
		    {
		        yRotation = Quaternion.AngleAxis(_mouseAbsolute.x, characterBody.transform.up);
		        characterBody.transform.localRotation = yRotation;
		        characterBody.transform.localRotation *= targetCharacterOrientation;
		    }
		    // Otherwise, rotate the camera on its own.
		    else
		    {
		        yRotation = Quaternion.AngleAxis(_mouseAbsolute.x, transform.InverseTransformDirection(Vector3.up));
		        transform.localRotation *= yRotation;
		    }
		}
		# endregion
	}
	
	
	public virtual void Main ()
	{
		ROOT= GameObject.Find("ROOT").GetComponent(typeof(globalvars)) as globalvars;
		
		characterBody= GameObject.Find("PLAYER");
	}
}
