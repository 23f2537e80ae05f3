/*
 * Button handler: BACKTOMENU loads the scene one build index below the active one, e.g. from index
 * 2 back to 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ENDCLICKED : MonoBehaviour {

	public globalvars ROOT;
	
	void Start () {
		
		ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();	
		
	}
	
	public void BACKTOMENU()
	{
		
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex -1);
		
	}
	
}
