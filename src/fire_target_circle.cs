/*
 * Counts time on a fire-target circle only when its parent is the player ship, found by the name
 * myyamato.
 */
using UnityEngine;

public class fire_target_circle : MonoBehaviour {
	public	GameObject parent_battleship;
	
	public	float circle_time;
	public	float circle_distance;

	public	int myship_identify;




	// Use this for initialization
	void Start () {
		parent_battleship=transform.parent.gameObject;
		myship_identify=0;
		// Only the parent's name sets the flag; any other parent leaves it 0.
		if(transform.parent.transform.name=="myyamato"){
			myship_identify=1;
		}
		circle_time=0;
		circle_distance=1000;

	}
	
	// Update is called once per frame
	void Update () {


		if(myship_identify==1){
			circle_time+=Time.deltaTime;
		}
	}
}
