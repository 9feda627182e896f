// The scenes the scripts load, built as the Unity editor would hold them: every object the scripts
// find by name or read from the inspector, with the component each expects. Art is blank.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TAK_CameraController;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Builders that Host runs when Application.LoadLevel names a scene: Host first removes every root
/// object not kept by DontDestroyOnLoad, so each builder starts from what survived and makes every
/// object afresh.
/// </summary>
public static class scenes {

	/// <summary>
	/// Program.Main calls this before it reads any command. The names must match the strings passed
	/// to LoadLevel, including the "load" command. Registering a name again replaces its builder.
	/// </summary>
	public static void register () {
		Host.RegisterScene ("battle", build_battle);
		Host.RegisterScene ("end v0 r0", build_end);
		Host.RegisterScene ("start v0 r0", build_start);
	}

	// ======= start menu stand-in: its own script is not in this code =======
	static void build_start () {
		new GameObject ("Game_Management_Object").AddComponent<game_manager> ();
		new GameObject ("Ads_video_bob_control").AddComponent<Ads_video_bob_control> ();
		new GameObject ("AppC_Control").AddComponent<AppC_Control> ();
	}

	// ======= results screen and end page =======
	static void build_end () {
		// These Texts start empty, and screen() lists a Text only once it holds words, so they
		// show only after a script writes to them.
		ui<Text> ("Your_data", "Your_data2", "Your_data3", "number of battle", "recent 5 battle average", "recent 10 battle average");
		label ("Text_history_title", "Your Battle History");
		label ("Text_Competent", "Competent");
		label ("Text_Proficient", "Proficient");
		label ("Text_Expert", "Expert");
		label ("Text_Master", "Master");
		ui<Image> ("image_wait_startscene", "bonus_cover1", "bonus_cover2", "bonus_cover3", "bonus_cover4");
		// Ten objects, image_trend1 through image_trend10, since i runs from 1 to 10 inclusive.
		for (int i = 1; i <= 10; i++) {
			ui<Image> ("image_trend" + i);
		}
		button ("button_goto_startpage");
		new GameObject ("endscene_control").AddComponent<endscene_control> ();
		new GameObject ("EndPageControl").AddComponent<EndPageControl> ();
	}

	// ======= the battle, and with gamegod_bonus_stage 10-12 or 30-32 a bonus stage =======
	static Dictionary<string, GameObject> prefabs;

	static void build_battle () {
		// Any stage above 9 counts. For example, 11 and 31 both build the bonus stage, and
		// build_bonus_stage later splits them at 25.
		bool bonus = game_manager.gamegod_bonus_stage > 9;
		// Prefabs come first because the bonus stage and both ships read the prefabs dictionary.
		// They are rebuilt on every battle because the previous holder, a root object, was removed
		// by the load.
		make_prefabs ();
		new GameObject ("Game_Management_Object").AddComponent<game_manager> ();
		GameObject camera = new GameObject ("Main Camera");
		// The stub's Camera.main looks for this tag on an active object, and GameMaster and the
		// "camera" command both reach the camera through Camera.main.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera> ();
		camera.AddComponent<CameraControl> ().camera_mode = 2;
		// At height 40 the camera sits above the -50 that GameMaster takes as map view, so
		// map_sprite_enable starts at 0.
		camera.transform.position = new Vector3 (0f, 40f, -150f);
		new GameObject ("GameMaster").AddComponent<GameMaster> ();
		new GameObject ("island").AddComponent<island_control> ();
		new GameObject ("myyamato_fire_target_null");
		new GameObject ("enemy_houdan_trace").transform.position = new Vector3 (0f, -10000f, 0f);

		ui<Image> ("sprite_top_yamato", "sprite_top_real_yamato", "sprite_tate_line", "sprite_yoko_line", "sprite_yoko_line2",
			"sprite_enemy_arrow", "sprite_fire_status", "steering_reading", "vertical_bar", "fire_range_reading",
			"sprite_HUD_circle1", "sprite_HUD_circle2", "lamp_left_1", "lamp_left_2", "lamp_right_1", "lamp_right_2",
			"lamp_front_1", "lamp_front_2", "lamp_front_3", "lamp_gun1", "lamp_gun2", "lamp_gun3",
			"rader_my_ship", "rader_enemy_ship", "GUI_mask_panel_left", "GUI_mask_panel_right", "sprite_all_gun_fire");
		// art gives each Image a named sprite, so screen() prints it as, for example,
		// sprite_salvo_all_fire[salvo_all_fire].
		art ("sprite_salvo_all_fire", "salvo_all_fire");
		art ("sprite_1x3_fire", "1x3_fire");
		art ("Image_check_box_on", "check_box_on");
		art ("Image_check_box_off", "check_box_off");
		ui<Slider> ("Slider_enemy_HP", "Slider_my_HP");
		button ("Quit", "Exit_from_scene", "button_magic_win", "button_magic_lose");
		// This copies the sprite from the Image made by art above, so it must follow those lines.
		// Otherwise GameObject.Find returns null and the line throws.
		button ("all_gun_fire").GetComponent<Image> ().sprite = GameObject.Find ("sprite_1x3_fire").GetComponent<Image> ().sprite;
		button ("Button_enemy_houdan_watch").GetComponent<Image> ().sprite = GameObject.Find ("Image_check_box_on").GetComponent<Image> ().sprite;
		ui<Text> ("Text_myship_position", "Text_myship_status", "Text_enemyship_status", "text_myship_sunk", "text_enemyship_sunk",
			"Text_joystick_raw", "opp_ship_view", "your_ship_view", "view_control_stick");
		ui<Image> ("sight_control").AddComponent<Joystick> ();
		ui<Image> ("map_marker").AddComponent<my_panel_control> ();

		if (bonus) {
			build_bonus_stage ();
		}
		// The enemy starts first: the player's ship hides buttons that both ships look up.
		ship ("enemyyamato", "Text_enemy_HP");
		// The enemy's call already made Text_distance, Text_firelength, Text_canonstatus and
		// Text_FPS through text(), so this ship finds and shares them. Only Text_my_HP and the
		// three battery Texts are new here.
		ship ("myyamato", "Text_my_HP");
	}

	static void build_bonus_stage () {
		GameObject terrain = new GameObject ("Terrain");
		TerrainData data = terrain.AddComponent<Terrain> ().terrainData;
		// With size.y 200, a height sample of 0.5 stands 100 units high and 0.2 stands 40.
		data.size = new Vector3 (5000f, 200f, 5000f);
		// Sea floor at 40, 10 below the level the scripts take as the shore (50); one island
		// 100 high around world (-250, 250), north of the player's start and off its course.
		float[,] heights = new float[101, 101];
		for (int row = 0; row < 101; row++) {
			for (int column = 0; column < 101; column++) {
				// There are 100 steps of 50 units, so the grid spans 5000, matching size. Column 0
				// lies at x -2117 and column 100 at 2883; row 0 lies at z -1455 and row 100 at
				// 3545. Column 37 gives x -267, near the island's centre.
				float x = column * 50f - 2117f, z = row * 50f - 1455f;
				float from_centre = Vector3.Distance (new Vector3 (x, 0f, z), new Vector3 (-250f, 0f, 250f));
				// Rows run along z and columns along x, as TerrainData expects. The radius of 120
				// covers about 2.4 grid steps on each side of the centre.
				heights[row, column] = from_centre < 120f ? 0.5f : 0.2f;
			}
		}
		// The stub's SetHeights ignores the base offsets and takes the whole 101 by 101 grid.
		data.SetHeights (0, 0, heights);

		Vector3[] starts = { new Vector3 (-918f, 0f, 300f), new Vector3 (-1100f, 0f, 350f), new Vector3 (-1300f, 0f, 300f),
			new Vector3 (-1000f, 0f, 600f), new Vector3 (-1200f, 0f, 650f), new Vector3 (-1400f, 0f, 600f) };
		for (int i = 0; i < 6; i++) {
			GameObject carrier = new GameObject ("enemy_carrier_" + (i + 1));
			carrier.transform.position = starts[i];
			// A yaw of 180 degrees turns each carrier to face -z.
			carrier.transform.eulerAngles = new Vector3 (0f, 180f, 0f);
			carrier.AddComponent<AudioSource> ();
			carrier_control control = carrier.AddComponent<carrier_control> ();
			control.carrier_select_id = i;
			control.prefab_akagi_mesh = prefabs["akagi_mesh"];
			control.prefab_usscv_mesh = prefabs["usscv_mesh"];
			control.prefab_bismark_mesh = prefabs["bismark_mesh"];
			control.prefab_repulse_mesh = prefabs["repulse_mesh"];
			control.prefab_critical_smoke = prefabs["critical_smoke"];
			control.prefab_final_explosion = prefabs["explosion"];
			control.prefab_zero_one = prefabs["zero_one"];
			control.prefab_zero_team = prefabs["zero_team"];
			control.prefab_daun_one = prefabs["daun_one"];
			control.prefab_daun_team = prefabs["daun_team"];
		}

		// There are six sliders, Slider_carrier_0 to Slider_carrier_5, the same range as
		// carrier_select_id.
		for (int i = 0; i < 6; i++) {
			ui<Slider> ("Slider_carrier_" + i);
		}
		// The scope's marks: six carriers, or two carriers and four battleships in the second stage.
		ui<Image> ("sprite_top_carrier_0", "sprite_top_carrier_1");
		// Stages 10 to 12 add carriers 2 to 5, while stages 30 to 32 add sprite_top_yamato1 to 3
		// instead.
		if (game_manager.gamegod_bonus_stage < 25) {
			ui<Image> ("sprite_top_carrier_2", "sprite_top_carrier_3", "sprite_top_carrier_4", "sprite_top_carrier_5");
		} else {
			ui<Image> ("sprite_top_yamato1", "sprite_top_yamato2", "sprite_top_yamato3");
		}
		ui<Text> ("Text_watch_sky", "Text_enemy_carrier_HP");
		GameObject panel = ui<Image> ("Panel_bonus_stage_result");
		foreach (string name in new[] { "text_bonus_result_title", "text_bonus_result_detail", "text_bonus_result_history" }) {
			// Parented to the panel, these Texts share its active state and are removed with it.
			ui<Text> (name).transform.parent = panel.transform;
		}
		GameObject to_main_menu = button ("Button_goto_main_menu");
		to_main_menu.transform.parent = panel.transform;
		// A Text named "Text" that reads "Main Menu" is placed under the button.
		label ("Text", "Main Menu").transform.parent = to_main_menu.transform;
	}

	// A battleship: three turrets at local z above 25, between 0 and 25, and below 0, each with its
	// gun and cover; the sounds its script counts on; a move target; the player's fire target.
	static void ship (string name, string hp_text) {
		bool mine = name == "myyamato";
		GameObject ship = new GameObject (name);
		// The player's ship gets 15 AudioSources and the enemy's gets 4.
		for (int i = 0; i < (mine ? 15 : 4); i++) {
			ship.AddComponent<AudioSource> ();
		}
		child (ship, "move_target", new Vector3 (0f, 0f, 0f));
		if (mine) {
			// Only the player's ship has a fire target, 500 units ahead along its local z.
			child (ship, "fire_target", new Vector3 (0f, 0f, 500f)).AddComponent<fire_target_circle> ();
		}
		Vector3[] turret_places = { new Vector3 (0f, 8.37f, 27.51f), new Vector3 (0f, 9.84f, 12.94f), new Vector3 (0f, 7.88f, -41.59f) };
		foreach (Vector3 place in turret_places) {
			GameObject turret = child (ship, "houtou", place);
			// Only the third place (z -41.59) is below zero, so only the rear turret is turned 180
			// degrees to face aft.
			if (place.z < 0f) {
				turret.transform.localEulerAngles = new Vector3 (0f, 180f, 0f);
			}
			child (turret, "yamato main cannon rev4 151014", new Vector3 (0f, 1.5f, 4f));
			child (turret, "yamato_houtou 151109 R4", new Vector3 (0f, 0f, 0f));
			houtou_control control = turret.AddComponent<houtou_control> ();
			control.prefab_fire_particle = prefabs["fire_particle"];
			control.prefab_enemy_houdan = prefabs["enemy_houdan"];
			control.prefab_iowa_houtou_cover = prefabs["iowa_houtou_cover"];
			if (mine) {
				// text() finds or creates each Text, so the first turret makes the three battery
				// Texts and the other two turrets share them. Every turret's control receives all
				// three.
				control.ui_text_1st_battery = text ("Text_1st_battery");
				control.ui_text_2nd_battery = text ("Text_2nd_battery");
				control.ui_text_3rd_battery = text ("Text_3rd_battery");
			}
		}
		ship_navigate navigate = ship.AddComponent<ship_navigate> ();
		navigate.prefab_yamato_mesh = prefabs["yamato_mesh"];
		navigate.prefab_iowa_mesh = prefabs["iowa_mesh"];
		navigate.prefab_final_explosion = prefabs["explosion"];
		navigate.prefab_critical_smoke = prefabs["critical_smoke"];
		navigate.prefab_destroyed_part = prefabs["destroyed_part"];
		// Each ship passes its own name, so each ship gets a separate HP Text.
		navigate.ui_text_HP = ui<Text> (hp_text).GetComponent<Text> ();
		navigate.ui_text_distance = text ("Text_distance");
		navigate.ui_text_firelength = text ("Text_firelength");
		navigate.ui_text_canonstatus = text ("Text_canonstatus");
		navigate.ui_text_FPS = text ("Text_FPS");
		// GetComponent returns the first of the AudioSources added above.
		navigate.sound_big_explosion = ship.GetComponent<AudioSource> ();
	}

	// Prefabs stay out of the scene, under an inactive holder; the shell, muzzle flash and
	// explosion carry their scripts, the rest are empty.
	static void make_prefabs () {
		GameObject holder = new GameObject ("prefabs");
		// An inactive holder keeps its prefab children from ever being started or updated, because
		// Host.PlayFrame only runs behaviours whose object is active in the hierarchy.
		holder.SetActive (false);
		// A new dictionary on every call, so it never points at the holder removed by the previous
		// load.
		prefabs = new Dictionary<string, GameObject> ();
		foreach (string name in new[] { "yamato_mesh", "iowa_mesh", "critical_smoke", "destroyed_part", "iowa_houtou_cover",
			"water_pile", "smoke", "akagi_mesh", "usscv_mesh", "zero_one", "zero_team", "daun_one", "daun_team", "bismark_mesh", "repulse_mesh",
			"fire_particle", "explosion", "enemy_houdan" }) {
			// Each prefab is an empty child of the holder, placed at its origin.
			prefabs[name] = child (holder, name, new Vector3 (0f, 0f, 0f));
		}
		prefabs["fire_particle"].AddComponent<ParticleSystem> ().duration = 0.5f;
		prefabs["fire_particle"].AddComponent<fireparticlectl> ();
		prefabs["explosion"].AddComponent<ParticleSystem> ().duration = 2f;
		prefabs["explosion"].AddComponent<explosion_control> ();
		enemy_houdan shell = prefabs["enemy_houdan"].AddComponent<enemy_houdan> ();
		shell.prefab_deytona_bakuhatu = prefabs["explosion"];
		shell.prefab_water_pile = prefabs["water_pile"];
		shell.prefab_smoke = prefabs["smoke"];
	}

	// ======= helpers =======
	static GameObject child (GameObject parent, string name, Vector3 local_position) {
		GameObject made = new GameObject (name);
		// The parent is set before localPosition, so the position is measured from the parent.
		made.transform.parent = parent.transform;
		made.transform.localPosition = local_position;
		return made;
	}

	// Plain UI objects, one for each name, each with component T; returns the last.
	static GameObject ui<T> (params string[] names) where T : Component, new () {
		// When no names are given the loop never runs and null is returned. Callers that pass a
		// single name use the return value as that object.
		GameObject made = null;
		foreach (string name in names) {
			made = new GameObject (name);
			made.AddComponent<T> ();
		}
		return made;
	}

	// An inspector-only Text, made once per scene and shared by whoever reads it.
	static Text text (string name) {
		GameObject found = GameObject.Find (name);
		// Find-or-create: the first caller of a name makes it, and every later caller in the same
		// scene gets the same Text.
		return (found != null ? found : ui<Text> (name)).GetComponent<Text> ();
	}

	static GameObject label (string name, string words) {
		GameObject made = ui<Text> (name);
		made.GetComponent<Text> ().text = words;
		return made;
	}

	static void art (string name, string sprite) {
		ui<Image> (name).GetComponent<Image> ().sprite = new Sprite { name = sprite };
	}

	static GameObject button (params string[] names) {
		GameObject made = null;
		foreach (string name in names) {
			made = ui<Image> (name);
			// Each button is an Image that also carries a Button. As with ui, only the last one is
			// returned.
			made.AddComponent<Button> ();
		}
		return made;
	}
}
