/*
 * Checks once per second whether GameMaster's map_sprite_enable is 0 and destroys this object if
 * so. It is also destroyed as soon as its renderer is no longer visible to any camera.
 */
using UnityEngine;

public class my_panel_control : MonoBehaviour {

	public GameObject g_gamemaster;
	private float timer_1second;

	// Use this for initialization
	void Start () {
		g_gamemaster = GameObject.Find ("GameMaster");
		timer_1second = 0;
	}
	
	// Update is called once per frame
	void Update () {
		timer_1second += Time.deltaTime;
		if(timer_1second >= 1f){
			timer_1second = 0;
			int map_sprite_enable = g_gamemaster.GetComponent<GameMaster> ().map_sprite_enable;
			if(map_sprite_enable == 0){
				// 地図表示スイッチが切られていたら座標CCを消す
				Destroy (this.gameObject);
			}
		}
	}

	void OnBecameInvisible() {
		Destroy (this.gameObject);
	}
}
