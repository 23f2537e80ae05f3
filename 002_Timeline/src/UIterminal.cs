/*
 * Runs one maintenance terminal: a highlight steps through twelve 0/1 digits every countspeed
 * seconds, and INVERTNUM flips the digit the counter points at. Once all twelve read 0, the
 * terminal is marked done in ROOT. Start wires up the boxes and hands off to INITIALIZE, which
 * seeds the digits and starts CHANGENUM. CHANGENUM moves the highlight and re-invokes itself and
 * INCREASECOUNTER on the same delay. INCREASECOUNTER checks for completion, and TERMINALCOMPLETED
 * records the flag and, when all four terminals are done, moves the floor hatch once.
 */
using UnityEngine;
using UnityEngine.UI;
 
public class UIterminal: MonoBehaviour
{
	private globalvars 		ROOT;
	private audiomanager	AUDIO;
	private GameObject		DOOR;
	
	/// <summary>
	/// Terminal number, read from ROOT.terminalclicked at Start; it picks which terminalNdone flag
	/// completion sets.
	/// </summary>
	private int				currentID;
	/// <summary>
	/// Position of the highlight, 1 to 12; INCREASECOUNTER can push it to 13 until the next
	/// CHANGENUM wraps it back to 1.
	/// </summary>
	private	int				counter;
    /// <summary>
    /// Seconds between highlight steps; both calls scheduled in CHANGENUM use it.
    /// </summary>
    private float           countspeed;
    
    /// <summary>
    /// All twelve groups follow this pattern. BOXn is found scene-wide and only has its alpha
    /// changed. BOXnOBJECT is the same-named direct child of this terminal, NUMn is that child's
    /// NUM text, and nn is the digit, always 0 or 1.
    /// </summary>
    public GameObject       BOX1;
    public GameObject       BOX1OBJECT;
    public Text             NUM1;
    public int              n1;
    
    private GameObject       BOX2;
    private GameObject       BOX2OBJECT;
    private Text             NUM2;
    private int              n2;
    
    private GameObject       BOX3;
    private GameObject       BOX3OBJECT;
    private Text             NUM3;
    private int              n3;
    
    private GameObject       BOX4;
    private GameObject       BOX4OBJECT;
    private Text             NUM4;
    private int              n4;
    
    private GameObject       BOX5;
    private GameObject       BOX5OBJECT;
    private Text             NUM5;
    private int              n5;
    
    private GameObject       BOX6;
    private GameObject       BOX6OBJECT;
    private Text             NUM6;
    private int              n6;
    
 
    private GameObject       BOX7;
    private GameObject       BOX7OBJECT;
    private Text             NUM7;
    private int              n7;
    
    private GameObject       BOX8;
    private GameObject       BOX8OBJECT;
    private Text             NUM8;
    private int              n8;
    
    private GameObject       BOX9;
    private GameObject       BOX9OBJECT;
    private Text             NUM9;
    private int              n9;
    
    private GameObject       BOX10;
    private GameObject       BOX10OBJECT;
    private Text             NUM10;
    private int              n10;
    
 
    private GameObject       BOX11;
    private GameObject       BOX11OBJECT;
    private Text             NUM11;
    private int              n11;
    
    private GameObject       BOX12;
    private GameObject       BOX12OBJECT;
    private Text             NUM12;
    private int              n12;
    
    void Start()
    {
    	// ROOT must carry both globalvars and audiomanager; Find returns null if no active object
    	// has that name, and these lines then throw.
    	ROOT 	= GameObject.Find ("ROOT").GetComponent <globalvars>();
    	AUDIO 	= GameObject.Find ("ROOT").GetComponent <audiomanager>();
    	// The hatch that TERMINALCOMPLETED slides open once all four terminals are done.
    	DOOR  	= GameObject.Find ("FLOORDOOR");
    	
    	counter		= 1;
        countspeed  = 0.5f;
    	
    	// Read once here, so the terminal keeps this ID even if ROOT.terminalclicked changes
    	// later.
    	currentID	= ROOT.terminalclicked;
    	
    	transform.Find("titletext").gameObject.GetComponent <Text>().text = "MAINTENANCE TERMINAL " + currentID;
    	
        // GameObject.Find searches every active object in the scene, while transform.Find below
        // looks only at direct children of this terminal.
        BOX1        = GameObject.Find           ("BOX1");
        BOX1OBJECT  = transform.Find            ("BOX1").gameObject;
        NUM1        = BOX1OBJECT.transform.Find ("NUM").GetComponent <Text>();
        
         
        BOX2        = GameObject.Find           ("BOX2");
        BOX2OBJECT  = transform.Find            ("BOX2").gameObject;
        NUM2        = BOX2OBJECT.transform.Find ("NUM").GetComponent <Text>();
         
        BOX3        = GameObject.Find           ("BOX3");
        BOX3OBJECT  = transform.Find            ("BOX3").gameObject;
        NUM3        = BOX3OBJECT.transform.Find ("NUM").GetComponent <Text>();
        
        BOX4        = GameObject.Find           ("BOX4");
        BOX4OBJECT  = transform.Find            ("BOX4").gameObject;
        NUM4        = BOX4OBJECT.transform.Find ("NUM").GetComponent <Text>();
        
        BOX5        = GameObject.Find           ("BOX5");
        BOX5OBJECT  = transform.Find            ("BOX5").gameObject;
        NUM5        = BOX5OBJECT.transform.Find ("NUM").GetComponent <Text>();
        
        BOX6        = GameObject.Find           ("BOX6");
        BOX6OBJECT  = transform.Find            ("BOX6").gameObject;
        NUM6        = BOX6OBJECT.transform.Find ("NUM").GetComponent <Text>();
        
         
        BOX7        = GameObject.Find           ("BOX7");
        BOX7OBJECT  = transform.Find            ("BOX7").gameObject;
        NUM7        = BOX7OBJECT.transform.Find ("NUM").GetComponent <Text>();
        
        BOX8        = GameObject.Find           ("BOX8");
        BOX8OBJECT  = transform.Find            ("BOX8").gameObject;
        NUM8        = BOX8OBJECT.transform.Find ("NUM").GetComponent <Text>();
        
        BOX9        = GameObject.Find           ("BOX9");
        BOX9OBJECT  = transform.Find            ("BOX9").gameObject;
        NUM9        = BOX9OBJECT.transform.Find ("NUM").GetComponent <Text>();
        
        BOX10        = GameObject.Find           ("BOX10");
        BOX10OBJECT  = transform.Find            ("BOX10").gameObject;
        NUM10        = BOX10OBJECT.transform.Find ("NUM").GetComponent <Text>();
        
         
        BOX11        = GameObject.Find           ("BOX11");
        BOX11OBJECT  = transform.Find            ("BOX11").gameObject;
        NUM11        = BOX11OBJECT.transform.Find ("NUM").GetComponent <Text>();
        
        BOX12        = GameObject.Find           ("BOX12");
        BOX12OBJECT  = transform.Find            ("BOX12").gameObject;
        NUM12        = BOX12OBJECT.transform.Find ("NUM").GetComponent <Text>();
        
        
       // Runs last, since it writes to the NUM texts looked up above.
       INITIALIZE();
       }
    
    
    private void INITIALIZE()
    {
    	// Digits 1 and 11 always start at 1, so a fresh terminal can never already be solved.
    	n1  = 1;
    	NUM1.text = n1.ToString();  	
    	
    	// Random.Range with int arguments excludes the upper bound, so this yields 0 or 1.
    	n2  = Random.Range(0,2);
    	NUM2.text = n2.ToString();
    	
    	n3  = Random.Range(0,2);
    	NUM3.text = n3.ToString();
    	
    	n4  = Random.Range(0,2);
    	NUM4.text = n4.ToString();
    	
    	n5  = Random.Range(0,2);
    	NUM5.text = n5.ToString();
    	
    	n6  = Random.Range(0,2);
    	NUM6.text = n6.ToString();
    	
    	n7  = Random.Range(0,2);
    	NUM7.text = n7.ToString();
    	
    	n8  = Random.Range(0,2);
    	NUM8.text = n8.ToString();
    	
    	n9  = Random.Range(0,2);
    	NUM9.text = n9.ToString();
    	
    	n10 = Random.Range(0,2);
    	NUM10.text = n10.ToString();
    	
    	n11 = 1;
    	NUM11.text = n11.ToString();
    	
    	n12 = Random.Range(0,2);
    	NUM12.text = n12.ToString();
    	
    	
    	
    	// Starts the self-repeating highlight loop; it is called once, with counter at 1.
    	CHANGENUM();
    	}
    
    public void SETALPHA(GameObject imageOBJECT, float alpha)
    {
    	// Color is a struct, so the alpha is changed on a copy and the whole color written back;
    	// the object must have an Image component.
    	var image 	= imageOBJECT.GetComponent <Image>();
		var tempColor 	= image.color;
		tempColor.a 	= alpha;
		image.color = tempColor;
    	}
    	
    /// <summary>
    /// Flips only the digit that counter currently names; for example, counter 3 turns n3 from 1 to
    /// 0 or back. Completion is not checked here; INCREASECOUNTER tests the digits on the next
    /// tick.
    /// </summary>
    public void INVERTNUM()
    {
    	AUDIO.playBEEPSHORT();
    	if(counter == 1)
    		{
    			if(n1 == 0)		{n1 = 1;}
    			else			{n1 = 0;}
    			NUM1.text = n1.ToString();
    			}
    	else if(counter == 2)
    		{
    			if(n2 == 0)		{n2 = 1;}
    			else			{n2 = 0;}
    			NUM2.text = n2.ToString();
    			}
    	else if(counter == 3)
    		{
    			if(n3 == 0)		{n3 = 1;}
    			else			{n3 = 0;}
    			NUM3.text = n3.ToString();
    			}
    	else if(counter == 4)
    		{
    			if(n4 == 0)		{n4 = 1;}
    			else			{n4 = 0;}
    			NUM4.text = n4.ToString();
    			}
    	else if(counter == 5)
    		{
    			if(n5 == 0)		{n5 = 1;}
    			else			{n5 = 0;}
    			NUM5.text = n5.ToString();
    			}
    	else if(counter == 6)
    		{
    			if(n6 == 0)		{n6 = 1;}
    			else			{n6 = 0;}
    			NUM6.text = n6.ToString();
    			}
    	else if(counter == 7)
    		{
    			if(n7 == 0)		{n7 = 1;}
    			else			{n7 = 0;}
    			NUM7.text = n7.ToString();
    			}
    	else if(counter == 8)
    		{
    			if(n8 == 0)		{n8 = 1;}
    			else			{n8 = 0;}
    			NUM8.text = n8.ToString();
    			}
    	else if(counter == 9)
    		{
    			if(n9 == 0)		{n9 = 1;}
    			else			{n9 = 0;}
    			NUM9.text = n9.ToString();
    			}
    	else if(counter == 10)
    		{
    			if(n10 == 0)	{n10 = 1;}
    			else			{n10 = 0;}
    			NUM10.text = n10.ToString();
    			}
    	else if(counter == 11)
    		{
    			if(n11 == 0)	{n11 = 1;}
    			else			{n11 = 0;}
    			NUM11.text = n11.ToString();
    			}
    	else if(counter == 12)
    		{
    			if(n12 == 0)	{n12 = 1;}
    			else			{n12 = 0;}
    			NUM12.text = n12.ToString();
    			}
    		
    	}
    
    void CHANGENUM()
    {
    	// Wraps after the twelfth box: counter 13 becomes 1 and BOX12, the box lit last, is
    	// dimmed.
    	if(counter > 12)
    		{
    			counter = 1;
    			SETALPHA(BOX12, 0.4f);
    			}
    			
    	// Each branch dims the box lit on the previous step to 0.4 and lights the current one at
    	// 1.0, so only one box is bright provided the others start dim; counter 1 dims nothing
    	// because the wrap above already handled BOX12.
    	if(counter == 1)
    		{
    			SETALPHA(BOX1, 1.0f);
    		}
    		
    	
    	else if(counter == 2)
    		{
    			SETALPHA(BOX1, 0.4f);
    			SETALPHA(BOX2, 1.0f);
    		}
    		
    	else if(counter == 3)
    		{
    			SETALPHA(BOX2, 0.4f);
    			SETALPHA(BOX3, 1.0f);
    		}
    		
    	else if(counter == 4)
    		{
    			SETALPHA(BOX3, 0.4f);
    			SETALPHA(BOX4, 1.0f);
    		}
    		
    	else if(counter == 5)
    		{
    			SETALPHA(BOX4, 0.4f);
    			SETALPHA(BOX5, 1.0f);
    		}
    		
    	else if(counter == 6)
    		{
    			SETALPHA(BOX5, 0.4f);
    			SETALPHA(BOX6, 1.0f);
    		}
    		
    	else if(counter == 7)
    		{
    			SETALPHA(BOX6, 0.4f);
    			SETALPHA(BOX7, 1.0f);
    		}
    		
    	else if(counter == 8)
    		{
    			SETALPHA(BOX7, 0.4f);
    			SETALPHA(BOX8, 1.0f);
    		}
    		
    	else if(counter == 9)
    		{
    			SETALPHA(BOX8, 0.4f);
    			SETALPHA(BOX9, 1.0f);
    		}
    		
    	else if(counter == 10)
    		{
    			SETALPHA(BOX9, 0.4f);
    			SETALPHA(BOX10, 1.0f);
    		}
    		
    	else if(counter == 11)
    		{
    			SETALPHA(BOX10, 0.4f);
    			SETALPHA(BOX11, 1.0f);
    		}
    		
    	else if(counter == 12)
    		{
    			SETALPHA(BOX11, 0.4f);
    			SETALPHA(BOX12, 1.0f);
    		}
    	
    	
    	// Both calls use the same delay, so every 0.5 seconds the counter advances and the
    	// highlight follows. Nothing here cancels them; the cycle ends only when the terminal
    	// object is destroyed.
    	Invoke("INCREASECOUNTER",	countspeed);
    	Invoke("CHANGENUM",			countspeed);
    	}
    
    void INCREASECOUNTER()
    {
    	// Goes from 12 to 13 on the last box; CHANGENUM, not this method, wraps it.
    	counter ++;
    	AUDIO.playBEEPSHORTDEEP();
    	
    	// Each digit is 0 or 1, so a sum of 0 means all twelve read 0. Because this runs on the
    	// timer, a solve is noticed up to countspeed seconds after the last flip.
    	if(n1+n2+n3+n4+n5+n6+n7+n8+n9+n10+n11+n12 <= 0)
    		{
    			print("COMPLETED");
    			TERMINALCOMPLETED();
    		}
    	}
    
    void  TERMINALCOMPLETED()
    {
    	// Sets the flag for this terminal's ID, announces it and closes the UI.
    	if(currentID == 1)
    		{	ROOT.terminal1done = 1;
    			ROOT.SHOWMESSAGE(2, "TERMINAL 1 COMPLETED");
    			AUDIO.playSHUTDOWN();
    			CLOSEUI();
    			}
    			
    	else if(currentID == 2)
    		{	ROOT.terminal2done = 1;
    			ROOT.SHOWMESSAGE(2, "TERMINAL 2 COMPLETED");
    			AUDIO.playSHUTDOWN();
    			CLOSEUI();
    			}
    			
    	else if(currentID == 3)
    		{	ROOT.terminal3done = 1;
    			ROOT.SHOWMESSAGE(2, "TERMINAL 3 COMPLETED");
    			AUDIO.playSHUTDOWN();
    			CLOSEUI();
    			}
    			
    	else if(currentID == 4)
    		{	ROOT.terminal4done = 1;
    			ROOT.SHOWMESSAGE(2, "TERMINAL 4 COMPLETED");
    			AUDIO.playSHUTDOWN();
    			CLOSEUI();
    			}
    			
    		//CHECK IF ALL TERMINALS SOLVED
    		
    		if(ROOT.terminal1done == 1 && ROOT.terminal2done == 1 && ROOT.terminal3done == 1 && ROOT.terminal4done == 1 && ROOT.terminaldooropened == 0)
    			{
    				// Reached once all four flags are set; terminaldooropened stays 1 afterwards,
    				// so the hatch moves only the first time.
    				ROOT.SHOWMESSAGE(4, "MAINTENANCE HATCH UNLOCKED");
    				ROOT.terminaldooropened = 1;
    				AUDIO.playDOOROPEN1();
    				// MoveBy shifts the hatch 7 units along z relative to where it is, over 1
    				// second at constant speed.
    				iTween.MoveBy(DOOR, iTween.Hash("z", 7, "time", 1, "easetype", "linear" ));
    				}
    	
    	
    	}
    
    
    public void CLOSEUI()
    {
    	// Destroy takes effect at the end of the frame, so the two calls below still run.
    	Destroy(gameObject);
    	ROOT.CLOSEUI();
    	AUDIO.playCLICK1();	
    	}

}
