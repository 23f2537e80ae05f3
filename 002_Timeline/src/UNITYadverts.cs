/*
 * Shows one Unity Ads advert as soon as one is ready; adshown then blocks any repeat.
 */
using UnityEngine;
using UnityEngine.Advertisements;


public class UNITYadverts : MonoBehaviour
{

	private	int adshown;
	
    void Update()
    {
        if (Advertisement.IsReady() && adshown == 0)
        	{
        		adshown = 1;
        		Advertisement.Show();
        	}
    }
}
