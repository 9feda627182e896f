/*
 * A Unity component whose Awake, Start, Update and push_buy bodies are all empty, so it does
 * nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;

public class AppC_Control : MonoBehaviour {


	// Use this for initialization
	void Awake () {



	}
	
	void Start () {


	}

	void Update () {
	
	}

	public void push_buy() {

	}
}
