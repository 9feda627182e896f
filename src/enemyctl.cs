using UnityEngine;

/// <summary>
/// Holds scene references only and has no behaviour.
/// </summary>
public class enemyctl : MonoBehaviour {


	public GameObject g_fire_target;
	public GameObject g_my_battleship;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
