/*
 * Mirrors ROOT's crystal, lives-used and fuse counts into three HUD texts, rewriting all three
 * every frame so no change notification is needed.
 * The 001 half adds the score and data-pad texts, so Update rewrites all five.
 */
using UnityEngine;
using UnityEngine.UI;
 
public partial class UIupdate: MonoBehaviour
{
	//HUD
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
    	// Runs every frame, so a label shows a change on the next frame without anything being
    	// sent to it.
    	crystalsTEXT.text 	= ROOT.crystalsgot.ToString();
    	livesTEXT.text 		= ROOT.livesused.ToString();
    	fusesTEXT.text 		= ROOT.fusesgot.ToString();    	
    	pointsObject.text = ROOT.score.ToString();
    	datapadsTEXT.text = ROOT.datapadsgot.ToString();
    	}
    
    
    
}
