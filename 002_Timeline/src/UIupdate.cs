/*
 * Mirrors ROOT's crystal, lives-used and fuse counts into three HUD texts, rewriting all three
 * every frame so no change notification is needed.
 */
using UnityEngine;
using UnityEngine.UI;
 
public class UIupdate: MonoBehaviour
{
	private globalvars ROOT;
	
	//HUD
	private Text			crystalsTEXT;
	private Text 			livesTEXT;
	private Text			fusesTEXT;
	
    void Start()
    {
    	ROOT 			= GameObject.Find ("ROOT").GetComponent <globalvars>();
    	
    	// The HUD texts are looked up by object name once.
    	crystalsTEXT	= GameObject.Find ("CRYSTALSTEXT").GetComponent <Text>();
    	livesTEXT		= GameObject.Find ("LIVESTEXT").GetComponent <Text>();
    	fusesTEXT		= GameObject.Find ("FUSESTEXT").GetComponent <Text>();
    	}
    
    void Update()
    {
    	crystalsTEXT.text 	= ROOT.crystalsgot.ToString();
    	livesTEXT.text 		= ROOT.livesused.ToString();
    	fusesTEXT.text 		= ROOT.fusesgot.ToString();    	
    	}
    
    
    
}
