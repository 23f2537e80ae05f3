using UnityEngine; 

public class dataclicked : MonoBehaviour {

}
