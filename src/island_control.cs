using UnityEngine;

public class island_control : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Stays a fixed 9000 units ahead on z and 600 below, so the island never comes closer as
		// the camera moves.
		this.transform.position = new Vector3(Camera.main.transform.position.x ,- 600,Camera.main.transform.position.z + 9000); 
	}
}
