using UnityEngine;

/// <summary>
/// Holds inspector values only; it has no behaviour of its own.
/// </summary>
public class move_target_circle : MonoBehaviour {

	public GameObject parent_battleship1;
	public float circle_time1;
	public float circle_distance1;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
