using UnityEngine;

using UnityEngine.UI;

/// <summary>
/// Frame-rate readout that only exists in testing builds and destroys itself otherwise.
/// </summary>
public class FPScounter : MonoBehaviour
{
    
	

    globalvars ROOT;
	
	
    public float updateInterval = 0.5f;

    private float accum = 0; // FPS accumulated over the interval
    private int frames = 0; // Frames drawn over the interval
    private float timeleft; // Left time for current interval

    // Internal reference to Graphic component.
    private Text thisTEXT;

   
    void Start()
    {
        ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
		
		if (ROOT.TESTING)
		{
    	thisTEXT = gameObject.GetComponent<Text>();

        timeleft = updateInterval;
		}else{ Destroy(gameObject);}
    }
	
    void Update()
    {
		if (ROOT.TESTING)
		{
        timeleft -= Time.deltaTime;
        // Dividing by deltaTime gives this frame's fps, and multiplying by timeScale scales it
        // with game speed. At timeScale 0 deltaTime is 0 too, so such a frame adds 0.
        if (Time.deltaTime > 0) accum += Time.timeScale / Time.deltaTime;
        ++frames;

        // Interval ended - update GUI text and start new interval
        if (timeleft <= 0.0)
        {
            // display two fractional digits (f2 format)
            thisTEXT.text = (accum / frames).ToString("f2");
            timeleft = updateInterval;
            accum = 0.0f;
            frames = 0;
        }
		}
    }
	
	
	
}
