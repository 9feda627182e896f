using UnityEngine;

public class explosion_control : MonoBehaviour {

	// Use this for initialization
	void Start () {
		ParticleSystem ps = GetComponent<ParticleSystem> ();
		// Removes the effect once one cycle of the particle system has played; a looping system
		// still goes at that time.
		Destroy (this.gameObject, ps.duration);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
