using UnityEngine;

public class fireparticlectl : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Removes this object after one particle cycle, which needs a ParticleSystem on it.
		ParticleSystem ps = GetComponent<ParticleSystem> ();
		Destroy (this.gameObject, ps.duration);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
