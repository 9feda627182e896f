using UnityEngine;

/// <summary>
/// The battle scene's referee on the "GameMaster" object: each frame it tells whether the player's
/// ship has left the battle area and whether the camera is in map mode, and every landed shell
/// reports to it so the player's fire, hit and critical counts reach the results screen.
/// </summary>
public class GameMaster : MonoBehaviour {

	public int out_of_area;
	public int map_sprite_enable;

	GameObject g_my_battleship;
	ship_navigate myship;

	// Use this for initialization
	void Start () {
		g_my_battleship = GameObject.Find ("myyamato");
		myship = g_my_battleship.GetComponent<ship_navigate> ();
		out_of_area = 0;
		map_sprite_enable = 0;
	}

	// Update is called once per frame
	void Update () {
		// The area is twice the field the ships start in, on either side of the centre.
		Vector3 my_position = g_my_battleship.transform.position;
		if (Mathf.Abs (my_position.x) > 2f * myship.battle_field_x_max || Mathf.Abs (my_position.z) > 2f * myship.battle_field_z) {
			out_of_area = 1;
		} else {
			out_of_area = 0;
		}
		// ship_navigate takes a camera below y -50 as the map view.
		if (Camera.main.transform.position.y < -50f) {
			map_sprite_enable = 1;
		} else {
			map_sprite_enable = 0;
		}
	}

	/// <summary>
	/// Called by every shell on landing. Only the player's own shells (myship_identify 1) count:
	/// each one fired, a hit when hit is 1, and a critical hit when it took more than 10 HP, the
	/// damage ship_navigate treats as critical.
	/// </summary>
	public void Houdan_data_push (int myship_identify, int houdan_type, int hit, float delta_HP, float error_distance, float initial_fire_distance, float distance_x, float distance_z) {
		if (myship_identify == 1) {
			game_manager.gamegod_fire_num++;
			if (hit == 1) {
				game_manager.gamegod_hit_num++;
			}
			if (delta_HP > 10f) {
				game_manager.gamegod_critical_num++;
			}
		}
	}
}
