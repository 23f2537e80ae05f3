/*
 * Fills the datapad panel with one of fifteen fixed log entries, chosen by ROOT.datapadclicked,
 * and later closes the panel. Start finds the DATATEXT label and ROOT's globalvars and
 * audiomanager. It then builds the chosen entry by appending paragraphs to datainfo and passes the
 * result to showDATA, which plays a beep and sets the label text. CLOSEDATAPAD tells ROOT to close
 * the UI and destroys this object's parent. A datapadclicked value outside 1 to 15 leaves the
 * label as it was and plays no beep.
 */
using UnityEngine;
using System.Linq;
using UnityEngine.SceneManagement;

using UnityEngine.UI;

public class datapadbasic : MonoBehaviour {
	
	/// <summary>
	/// Both ROOT and SFX are taken from the object named ROOT, and only in Start. showDATA and
	/// CLOSEDATAPAD use them, so both depend on Start having run.
	/// </summary>
	private globalvars ROOT;
	private audiomanager SFX;
	
	private float speed = 0.005f;

   	private bool displaying = false;
    /// <summary>
    /// Holds the entry being built. Each entry opens with a plain assignment, which discards any
    /// earlier text, and then grows with +=.
    /// </summary>
    private string datainfo;   
    private string finalstring;   
    private int text2showlength;   
	private string chars = string.Empty;
    /// <summary>
    /// Found by name in Start rather than set in the inspector; showDATA writes through it.
    /// </summary>
    private Text datatext;   
       
    
    
    
	/// <summary>
	/// Destroying the parent removes the whole datapad panel, including this component. Destroy is
	/// deferred to the end of the frame and SFX sits on ROOT, so the close beep after it still
	/// plays.
	/// </summary>
	public void CLOSEDATAPAD()
	{
		ROOT.CLOSEUI();
		Destroy(this.transform.parent.gameObject);
		SFX.playDATABEEPCLOSE();
	}
	
	/// <summary>
	/// Replaces the label's entire text in one step and plays the open beep. datatext must already
	/// be set, which happens in Start.
	/// </summary>
	public void showDATA(string text2show)
	{
		SFX.playDATABEEP();			
		datatext.text = text2show;
	}
	
	
	void Start () {
		
		// This lookup must come before any branch below calls showDATA. GameObject.Find returns
		// only active objects, so the label has to be active when Start runs.
		datatext = GameObject.Find("DATATEXT").GetComponent<Text>();
		
		ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
		SFX = GameObject.Find("ROOT").GetComponent<audiomanager>();
		
		
		// Each value from 1 to 15 selects exactly one branch, so at most one entry is shown. Each
		// paragraph ends with two newlines, which puts a blank line between paragraphs on screen;
		// the last paragraph has none.
		if(ROOT.datapadclicked==1)
		{
			// Entry 1: a head of research's final message, written after an airborne nano
			// infection has been released inside the facility.
			datainfo = "Dr Rycroft ordered us to release the nano infection at the expense of our own lives. All of us refused and we put our emergency HazMat suits on but it was already too late.\n\n";
			datainfo += "One of Dr Rycrofts' cronies had already made the nano infection airbourne and it was already within us. We are all doomed and I'm writing this in my last moments.\n\n";
			datainfo += "My fate is not a pleasant one. The nanos are programmed to multiply within my body and nullify my genetic structure. Effectively turning me into a grey soup inside my HazMat suit.\n\n";
			datainfo += "If anyone with any kind of conscience finds this information, please do me/us one small favour...\n\n";
			datainfo += "Kill Dr Rycroft.\n\n";
			datainfo += "Dr Thackerstone, Head of genetic research. I love you melissa. Goodbye forever.";
			// showDATA is called inside each branch rather than once after the chain, so an
			// unmatched value shows nothing and plays no sound.
			showDATA(datainfo);
		}
		else if(ROOT.datapadclicked==2)
		{
			// Entry 2: a researcher's farewell, hoping the Being survives the infection.
			datainfo = "I found out that Dr Rycroft was ordering us to kill the Being. It is far too precious to the whole human race to destroy. The things we could learn from it.\n\n";
			datainfo += "I threw myself into this research when my husband left me. Now with the prospect of imminent death looming in the very near future it seems like such a waste.\n\n";
			datainfo += "I wish I had spent my life living it instead of working for a man who I now know would sacrifice us all, just for his own purposes.\n\n";
			datainfo += "My research was meant to help people, to save people, to give people a longer better life. All it has gained me is a shorter one.\n\n";
			datainfo += "My last efforts will surely help the Being survive the infection in the hopes it will track down Dr Rycroft and show him no such mercy.\n\n";
			datainfo += "Angelique Dubois. I am alone, unloved and about to die. I have no one to say goodbye to.";
			showDATA(datainfo);
		}
		else if(ROOT.datapadclicked==3)
		{
			// Entry 3: notes comparing human noncoding DNA with the Being's DNA, arguing that
			// humans descend from it.
			datainfo = "The Being is not what we first thought it was, some kind of alien-human hybrid thing. It turns out that the more we study it the more it looks like we humans are the hybrid.\n\n";
			datainfo += "We come from him...it. Our junk DNA, the other 98.8f percent of noncoding DNA in our bodies is essentially comparable with the Beings' DNA results. With some big differences!\n\n";
			datainfo += "The Being is our forefather in some way, the first ever being if you will. At least the first masculine being. It stands to reason that there may be a feminine Being one too.\n\n";
			datainfo += "Her location is unknown to Dr Rycroft as far as I know else he would have her in this facility, performing his experiments, ripping her apart and cloning her indefinitely.\n\n";
			datainfo += "Dr Gerald Stallone - Nanostation Research Facility.";
			showDATA(datainfo);
		}
		else if(ROOT.datapadclicked==4)
		{
			// Entry 4: a colleague's rebuttal of entry 3's theory, also threatening to have its
			// author removed.
			datainfo = "Dr Stallone's theory that the Being is our original father, our overlord...our god is frankly quite preposterous.\n\n";
			datainfo += "Yes, our junk DNA is comparable to the Beings and there's some weird anomalies that are beyond our comprehension at this point but doesn't mean the Being is the origin of our existence.\n\n";
			datainfo += "It also doesn't mean that we will find all the answers to the human condition in this freak of nature. I don't see why we should be pinning all our hopes for the future on this Being.\n\n";
			datainfo += "In fact, at the next meeting I will be recommending that Dr Stallone be struck off, fired, voided into space if neccessary.\n\n";
			datainfo += "It's preposterous, pie in the sky, bullshit!\n\n";
			datainfo += "Phillip J Phrie.";
			showDATA(datainfo);
		}
		else if(ROOT.datapadclicked==5)
		{
			// Entry 5: a worker's fear of the Nanoslaves after seeing one kill a just-fired
			// employee on order.
			datainfo = "I hate these god-damned Nanoslaves, they give me the creeps. I know they are hardcoded to not hurt employees of Western Carnodyne but I have seen things\n\n";
			datainfo += "I have seen them fry a man to ash, electrocute him and perforate him with those spikes. He was an employee less than 5 minutes before.\n\n";
			datainfo += "Dr Rycroft fired the guy (I didn't know him) and proceeded to explain why the man was so useless. Rycroft then ordered the Nanoslave to destroy the poor man and so it did.\n\n";
			datainfo += "I will never look at one of those things the same again.\n\n";
			datainfo += "I will make sure I never get fired either!";
			showDATA(datainfo);
		}
		else if(ROOT.datapadclicked==6)
		{
			// Entry 6: rumours that the Being has breached the station and is coming for the
			// facility's director.
			datainfo = "I've heard The Being is on his way here to this very station. Rumour is he's coming to kill Dr Rycroft and it couldn't happen to a more deserving fellow.\n\n";
			datainfo += "Something about The Being escaping from his cell, blowing up a space station and his posse arrived in a giant golden ship. Whisked him off to who knows where.\n\n";
			datainfo += "Now the station has been breached and although everyone is trying to remain calm we know that it's The Being and he will stop at nothing to get to Rycroft.\n\n";
			datainfo += "We've all heard the rumours that he's immortal, super-powered etc but nobody knows for sure. Perhaps he's just a really hard bastard who doesn't like how he's been treated?\n\n";
			datainfo += "I know one thing...if I see him coming I'm gonna hide in the darkest most secure corner I can find.\n\n";
			datainfo += "No way on Old Earth am I going up against a thing like that!";
			showDATA(datainfo);
		}
		else if(ROOT.datapadclicked==7)
		{
			// Entry 7: a lockdown order, with the guards retreating to the panic room and
			// dismissing the rumours about the Being.
			datainfo = "We have received orders that this area is to be locked down. We don't know why but the rumours are that someone or some thing has infiltrated the station and we need to lock it down for our own safety.\n\n";
			datainfo += "We will lock up the blast doors and retire to the safe zone, the panic room, whatever you want to call it. We'll hold out there until we receive further orders.\n\n";
			datainfo += "The men are whispering about The Being - What a load of old crap. As if he would come all the way out here alone? How would he get through the orbital mine defences? How would he survive a fight against one Nanoslave, never mind the hundreds of them guarding this place.\n\n";
			datainfo += "It's not as if Nanoslaves are the only thing to worry about, there are much more disturbing things going on in this place.\n\n";
			datainfo += "Even if the Being were on board this station he'd never make it this far. Rycroft would have had him blown to bits long before now.\n\n";
			datainfo += "Best not to think about it. Better get the men into the panic room and sit this one out until further orders are received.";
			showDATA(datainfo);
		}
		else if(ROOT.datapadclicked==8)
		{
			// Entry 8: a complaint about being made to log everything, mentioning that the
			// limiters control this section's energy feed.
			datainfo = "We are told to note down eveything in our datapads - everything. Everything we think, everything we do and everything we don't do. Dr Rycroft's orders!\n\n";
			datainfo += "As if it's not bad enough that the securicams are buzzing about all over the place Dr Rycroft has to know our intimate thoughts. For what reason?\n\n";
			datainfo += "He's probably reading this right now and thinking that he should have a little chat with me.\n\n";
			datainfo += "Well go for it Rycroft! I'm sick of this place and if I so much as smell your henchmen coming for me I'll deactivate the limiters and this place will go boom taking us all with it.\n\n";
			datainfo += "The limiters control the amount of energy this section is fed and removing the failsafes would be catastrophic - So don't friggin' mess with me Rycroft!!!";
			showDATA(datainfo);
		}
		else if(ROOT.datapadclicked==9)
		{
			// Entry 9: someone who tapped the station feeds, recounts the Being's assault and
			// plans to release caged creatures against it.
			datainfo = "These clowns around here haven't got a clue what's going on. I tapped into the feeds - That Being blasted through all the orbital mines in a small ship, penetrated the hull and went on a rampage against the Nanoslaves.\n\n";
			datainfo += "There were no humans around seeing as Dr Rycroft had already released the Nano-infection. those poor guys and girls were reduced to puddles of grey mud in a matter of minutes. Not a nice way to go!\n\n";
			datainfo += "It also seems that The Being somehow survived the infection and even made contact with the Nano-Infection itself on some level - They (AI?) broke their programming and joined him according to the techs in charge. \n\n";
			datainfo += "I know all this because I tapped into the feeds. I'm not wondering around this place blind to what's going on, I'm making sure I know what's bloody going on!\n\n";
			datainfo += "I'm gonna open up a few of the cells around here an' let those 'things' out - they'll deal with this bloody Being - whatever he is!";
			showDATA(datainfo);
		}
		else if(ROOT.datapadclicked==10)
		{
			// Entry 10: inconclusive results of serum tests, based on the Being's regeneration, on
			// human specimens.
			datainfo = "Todays test results were inconclusive. The drugs we injected into the specimens seemed to have no recordable effect. It may take some time before the effects are noticeable.\n\n";
			datainfo += "The serums Dr Rycroft is providing us with are based on his research into The Being and his amazing ability to regenerate apparently infinitely. Nothing seems to utterly destroy him and Dr Rycroft has tried a lot of ways since this all began.\n\n";
			datainfo += "We started off with lab rats and moved onto monkeys etc but Dr Rycroft swiftly moved us on to human testing for speedier results - screw the consequences!\n\n";
			datainfo += "I have no idea where he acquires his human specimens from and I don't dare to ask. I just do what I'm told when I'm told. I've lost too many friends to do otherwise.\n\n";
			datainfo += "I must admit I hate the look in the eyes of the specimens. It's a broken look with an overwhelming sense of pain, loss and suicidal tendencies.";
			showDATA(datainfo);
		}
		else if(ROOT.datapadclicked==11)
		{
			// Entry 11: a maintenance log about pressure systems, flow controllers and the danger
			// of closing the flow valves.
			datainfo = "Well I doubt anybody ever reads these logs but in case they do - it's very BORING down here you know!!\n\n";
			datainfo += "Maintaining these pressure systems is a case of occasionally manually configuring the flow controllers to reach optimum flow - see even that sounded boring.\n\n";
			datainfo += "Checking the flow control valves are open is another essential part of the job. Though what possible reason would we have to close them? If you did and the flow was at maximum efficiency it would probably cause a small explosion.\n\n";
 datainfo += "An explosion on a orbital base in space is not good idea obviously. I assume they are there for a reason - perhaps in case of emergency? I reckon if that situation did arrise some warning system would kick in and alert us to the problem.\n\n";
			datainfo += "Hopefully it would let us out before shutting up permanently to contain the blast!";
			showDATA(datainfo);
		}
		else if(ROOT.datapadclicked==12)
		{
			// Entry 12: balancing four flow controllers by mirroring the indicators and pressing
			// normalize, plus news of an escaped prisoner.
			datainfo = "I double checked all 4 valves and all 4 flow controllers just 2 hours ago and already I'm getting alerts to say the flow is irregular. Better go check 'em again.\n\n";
			datainfo += "The flow controllers need to be balanced so that the pressure levels normalize. This is due to different parts of the station having varying levels of demand I suppose.\n\n";
			datainfo += "Essentially all I have to do is mirror the flow indicators and press normalize. Easy, but there's a only a few seconds to do it as it constantly changes.\n\n";
			datainfo += "It's not dangerous whilst the valves are fully open as the pipes can handle the pressures easily. If those valves were closed though this place would be in serious trouble.\n\n";
			// This paragraph ends with a single newline, so no blank line separates it from the
			// next one.
			datainfo += "On a lighter note I got a message from Selina down on the Planetary Research Base below, something about a prisoner named Venus escaping and killing several of the specimens.\n";
			datainfo += "Selina says this woman went on a rampage causing explosions and killing guards and workers before going into a drug induced rage and raving about aliens and other weird things. I suppose in some ways I think I'm better off with a BORING job.";
			showDATA(datainfo);
		}
		else if(ROOT.datapadclicked==13)
		{
			// Entry 13: a worker awaiting transfer to the planetary base, doubting the Being could
			// reach this deep into the station.
			datainfo = "I am due to be transferred back down to the Planetary Research Base in three weeks so I'll finally get to see Selina. I can't wait to spend some time with her.\n\n";
			datainfo += "The Observer runs that place like a well oiled machine and I'm very surprised a prisoner has managed to escape and do so much damage. According to Selina it's all contained and controlled now though so there's nothing to worry about.\n\n";
			datainfo += "Apparently, this prisoner named Venus is something special, something different. I don't like the sound of that though as that's the kind of thing that was said about The Being and look how that turned out.\n\n";
			datainfo += "The rumours that he's coming here are surely greatly exaggerated as the defences on this station are intense to say the least. Along with Hovercams buzzing about everywhere I doubt he'd make it very far, certainly not this deep within the station anyway.\n\n";
			datainfo += "I doubt we have anything to worry about.";
			showDATA(datainfo);
		}
		else if(ROOT.datapadclicked==14)
		{
			// Entry 14: disturbing sounds and creatures a maintenance worker has met across the
			// station's floors.
			datainfo = "I hear the strangest sounds down here when performing my maintenance tasks. I know it's a big station but the screams, howls and things I hear shouted coming from some of these floors is literally disturbing.\n\n"; 
			datainfo += "I know Rycroft and his army of scientists are performing some pretty shady experiments here as the authorities on Old Earth have no jurisdiction over this place. Or any way to enforce some kind of law here.\n\n"; 
			datainfo += "I guess that's why Rycroft and Carnodyne set this place up. I have no idea what their ultimate goal is and it's not really for me to ask, but I have a feeling it's not good that's for sure.\n\n"; 
			datainfo += "I have seen some sights - creatures, nightmares, distorted and distended humans that are so unnatural the image of them gave me restless nights for months.\n\n"; 
			datainfo += "Anyway, I'm rambling. I hope nobody does actually read these reports else I may well become the subject of an experiment myself.\n\n"; 
			datainfo += "Better get back to work, these nuts won't tighten themselves.";
			showDATA(datainfo);
		}
		else if(ROOT.datapadclicked==15)
		{
			// Entry 15: a worker recalls a woman in a trance falling past him down the shaft.
			datainfo = "I had a strange experience a while back and it played on my mind for weeks. Whilst working on the shaft I happened to hear some giggling above me. I looked up to see a young woman stood in the open doorway looking down at me.\n\n";
			datainfo += "She swayed and looked to be in some kind of trance. I shouted up to her, telling her to get back and that it was dangerous. She simply giggled and slowly she leant forward and fell from the edge.\n\n";
			datainfo += "I could not believe my eyes. My stomach lurched and a scream caught in my throat as I tried to reach out for her. She sailed past me and I'll never forget the look in her eyes as long as I draw breath.\n\n";
			datainfo += "Her eyes looked straight into mine and I saw a sense of peace in them, a final acceptance that her pain was coming to an end. She fell into the depths and I heard more giggling echoing back up towards me before a final thumb reverberated throughout the shaft.\n\n";
			datainfo += "I shook for an hour and had involuntary tremors for two or three days afterwards. The docs gave me something to calm my nerves but that didn't put a stop the terrible dreams I suffered.";
			showDATA(datainfo);
		}
		
		
		   
		
	}
	
}
