/*
 * Runs one battleship per instance, either the player's ship (the object named "myyamato") or the
 * computer opponent, and picks the role in Start from that name. Start reads the static settings
 * in game_manager, finds scene UI objects by name, spawns the hull mesh, shares out shells and
 * places the ship. Each Update frame then handles hit reactions and sway, enemy fire timing and AI
 * steering or player joystick input, sinking, game end, the bonus-stage result, HUD updates and
 * collisions. The two instances read each other's public ship_HP and call OnCollisionReceive on
 * each other. Bonus stages replace the opponent with six carriers read through carrier_control,
 * and the public On* handlers set flags that later Update frames act on.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The same component sits on both ships; myship_identify, set in Start, decides which half of the
/// per-frame logic each instance runs.
/// </summary>
public class ship_navigate : MonoBehaviour {
	//***  Out Object Definition Section
	public GameObject g_move_target;	// Target Position to move
	/// <summary>
	/// On the player's ship this is found by name in Start and moved every frame to a point
	/// my_fire_distance away along my_fire_angle; fire_target_x and fire_target_z mirror its
	/// position.
	/// </summary>
	public GameObject g_fire_target;	// Cannon Target Object
	/// <summary>
	/// Assigned in Start only on the player's instance; the enemy instance uses g_my_battleship
	/// instead.
	/// </summary>
	public GameObject g_enemy_battleship;	// search enemy ship
	/// <summary>
	/// Assigned in Start only on the enemy instance, which reads the player's ship_HP and position
	/// through it.
	/// </summary>
	public GameObject g_my_battleship;		// for myyamato
	/// <summary>
	/// Instantiated from prefab_yamato_mesh or prefab_iowa_mesh in Start and parented at local
	/// origin, so the hull moves and rolls with this transform.
	/// </summary>
	public GameObject g_my_ship_mesh;	// Object to present navigator's speed
	public GameObject g_enemy_ship_mesh; 	// Object to present navigator's speed


	public GameObject prefab_yamato_mesh;	// Prefab
	public GameObject prefab_iowa_mesh;	// Prefab
	/// <summary>
	/// Reused for every explosion this ship spawns (sinking, collisions), so it holds only the most
	/// recent one.
	/// </summary>
	public GameObject g_final_explosion;
	public GameObject prefab_final_explosion;
	public GameObject g_game_Management_Object;

	public GameObject prefab_critical_smoke;
	/// <summary>
	/// Created once when HP first drops below 50 and destroyed when the ship starts sinking.
	/// </summary>
	public GameObject g_critical_smoke;
	public GameObject g_mygame_manager;

	public GameObject prefab_destroyed_part;
	/// <summary>
	/// These markers are each instantiated at most once, guarded by the gun, screw and
	/// critical-smoke status flags in Update.
	/// </summary>
	public GameObject g_destroy_houtou1;
	public GameObject g_destroy_houtou2;
	public GameObject g_destroy_houtou3;
	public GameObject g_destroy_screw;
	public GameObject g_destroy_main1;
	public GameObject g_destroy_main2;
	public GameObject g_destroy_main3;

	// ** Objet for bonus_stage
	public GameObject g_carrier_0;
	public GameObject g_carrier_1;
	public GameObject g_carrier_2;
	public GameObject g_carrier_3;
	public GameObject g_carrier_4;
	public GameObject g_carrier_5;


	/// <summary>
	/// 0 selects the Yamato prefab and parameters, any other value the Iowa ones; defaults to 0 and
	/// 1 when no Game_Management_Object exists.
	/// </summary>
	public int gamegod_myship_select_copy;
	public int gamegod_enemyship_select_copy;


	//***  Integer parameters ***
	public  int gameend_request;
	/// <summary>
	/// Set by OnGameTimeOver; from then on every frame disables firing and zeroes move_speed.
	/// </summary>
	public  int gametime_over;
	/// <summary>
	/// Hull of this instance, whatever its role: 0 Yamato, 1 Iowa; it chooses the local positions
	/// of damage markers.
	/// </summary>
	public	int myship;
	public	int enemyship;
	/// <summary>
	/// Current waypoint; target_position is rebuilt from these after a hit, on arrival or on a
	/// player steering command.
	/// </summary>
	public	float target_x;
	public	float target_z;
	//***  Float parameters ***
	public	float fire_target_x;
	public	float fire_target_z;
	public	float running_time;
	/// <summary>
	/// Forward speed in units per second; on the player's ship it is copied each frame from
	/// myship_forward_speed.
	/// </summary>
	public	float move_speed;
	public	float move_speed_max;
	public	float enemy_distance;
	/// <summary>
	/// Starts at 100; the other ship's instance reads it, and any value at or below 0 starts the
	/// sinking sequence.
	/// </summary>
	public	float ship_HP;
	/// <summary>
	/// HP seen on the previous check; a drop below it is how Update detects a new hit.
	/// </summary>
	public	float ship_prior_HP;
	/// <summary>
	/// Seconds spent at or below zero HP; above 100 it raises gameend_request.
	/// </summary>
	public  float zero_HP_timer;

	/// <summary>
	/// 1 means an intact rudder; any value below 1 makes both steering paths override the steering
	/// angle.
	/// </summary>
	public float ship_steering_factor;
	/// <summary>
	/// 1 means an intact screw; collisions set 0.1, which caps the player's speed at a tenth of
	/// maximum and sets the AI speed directly to 0.1.
	/// </summary>
	public float ship_screw_factor;

	//***  Float Parameter for Radar Screen ****
	public float rader_screen_zero_x;
	public float rader_screen_zero_y;
	public float rader_screen_gain;

	//****  Parameter For My Ship Mode *****
	public int myship_identify;

	/// <summary>
	/// One-shot request, from the T key or the steering and speed buttons, to run the waypoint
	/// block once; cleared there.
	/// </summary>
	public int target_change_trigger;
	/// <summary>
	/// 0 picks a random waypoint, 1 and 2 step the steering to starboard or port, 3 and 4 raise or
	/// lower myship_accel.
	/// </summary>
	public int target_change_trigger_direction;
	/// <summary>
	/// Set by OnFireButton only while the guns are loaded, and cleared after the 1.7 s firing
	/// delay, after 3 s, or when the ship sinks.
	/// </summary>
	public int myship_fire_trigger;

	/// <summary>
	/// Set to 1 by the enemy instance half a second before its shell's expected arrival when impact
	/// markers are enabled and the shot was accurate; cleared on arrival.
	/// </summary>
	public int myship_chakudan_view_enable;
	public int child_object_number_start;
	public int child_object_number_current;
	/// <summary>
	/// Per-turret starting shell counts split in Start; the *_remain fields are summed each frame
	/// into myship_remain_houdan_num.
	/// </summary>
	public int houtou_1st_houdan_initial;
	public int houtou_2nd_houdan_initial;
	public int houtou_3rd_houdan_initial;
	public int houtou_1st_houdan_remain;
	public int houtou_2nd_houdan_remain;
	public int houtou_3rd_houdan_remain;
	public int myship_this_battle_houdan_num;
	public int enemyship_this_battle_houdan_num;
	public int myship_remain_houdan_num;
	
	/// <summary>
	/// Counts down each frame; the fire button only works while it is negative, and each shot
	/// resets it to 15 times houdan_loading_time_factor.
	/// </summary>
	public float myship_fire_canon_reloadtime;
	public float myship_fire_trigger_delaytime;
	/// <summary>
	/// On the enemy it is a fire-cycle clock counting up to a shot at 5 s; on the player it is set
	/// to 6 at each shot and then counts down; -1000 blocks firing after sinking or timeout.
	/// </summary>
	public float all_fire_control;
	/// <summary>
	/// Start zone half-widths: the player starts with x between min and max, the enemy with x
	/// between -max and -min, and both with z within plus or minus battle_field_z.
	/// </summary>
	public float battle_field_x_min;
	public float battle_field_x_max;
	public float battle_field_z;

	/// <summary>
	/// Distance from the ship to the aim point, clamped each frame between 100 and 2002 times
	/// houdan_initial_speed_factor.
	/// </summary>
	public float my_fire_distance;
	/// <summary>
	/// World yaw of the aim line in degrees; 0 points along +z, matching Unity's heading
	/// convention.
	/// </summary>
	public float my_fire_angle;

	/// <summary>
	/// Waypoint the easy-level AI steers toward and the arrival check measures against.
	/// </summary>
	public Vector3 target_position;

	// ** BUTTON INPUTS **
	public int right_canon;
	public int left_canon;
	public int up_canon;
	public int down_canon;
	// ** range over detection switch
	public int fire_range_over;
	// ** Boat collision switch
	public int collision_receive;	// signal from other to my ship
	/// <summary>
	/// One-shot guards: each ship takes at most one received collision and sends at most one rammed
	/// collision per battle.
	/// </summary>
	public int collision_receive_ena;
	public int collision_send_ena;


	// ** UI Tezt 
	public Text ui_text_distance;
	public Text ui_text_firelength;
	public Text ui_text_canonstatus;
	public Text ui_text_FPS;
	public Text ui_text_HP;
	public Text ui_text_joystick_raw;
	public Text ui_text_myship_position;
	public Text ui_text_myship_status;
	public Text ui_text_enemyship_status;
	public Text ui_text_myship_sunk;
	public Text ui_text_enemyship_sunk;
	public Text ui_text_opp_ship_view;
	public Text ui_text_your_ship_view;
	public Text ui_text_view_control_stick;

	//*** UI Sprite
	public Image ui_enemy_yamato_image;
	public Image ui_tate_target_line;
	public Image ui_yoko_target_line;
	public Image ui_yoko_target_line2;
	public Image ui_enemy_arrow;
	public Image ui_fire_status_image;
	public Image ui_my_yamato_top_image;
	public Image ui_lamp_left_1;
	public Image ui_lamp_left_2;
	public Image ui_lamp_right_1;
	public Image ui_lamp_right_2;
	public Image ui_lamp_front_1;
	public Image ui_lamp_front_2;
	public Image ui_lamp_front_3;
	public Image ui_lamp_gun_1;
	public Image ui_lamp_gun_2;
	public Image ui_lamp_gun_3;
	public Image ui_sprite_all_gun_fire;

	public Image ui_HUD_circle1;
	public Image ui_HUD_circle2;
	public Image ui_sprite_salvo_all_fire;
	public Image ui_sprite_1x3_fire;
	public Image ui_steering_reading;	
	public Image ui_drive_bar;	
	public Image ui_range_reading;	
	public Image ui_map_myship;	
	public Image ui_map_enemyship;
	public Image ui_map_panel_left;
	public Image ui_map_panel_right;

	//  ** Carriers Display
	public Image ui_image_carrier_0;
	public Image ui_image_carrier_1;
	public Image ui_image_carrier_2;
	public Image ui_image_carrier_3;
	public Image ui_image_carrier_4;
	public Image ui_image_carrier_5;

	//  ** UI Slider
	public Slider ui_slider_enemy;
	public Slider ui_slider_my;
	public Slider ui_slider_carrier_0;
	public Slider ui_slider_carrier_1;
	public Slider ui_slider_carrier_2;
	public Slider ui_slider_carrier_3;
	public Slider ui_slider_carrier_4;
	public Slider ui_slider_carrier_5;
	
	//*** UI Button
	public Button ui_button_quit;
	public Button ui_button_exitscene;
	public Button ui_button_all_gun_fire;

	// *** UI Joystick Obeject
	public UnityStandardAssets.CrossPlatformInput.Joystick ui_joystick_sight_ctl;


	// **** Local Variable 
	public float sprite_yamato_angle;
	/// <summary>
	/// Yaw from the aim point to the enemy or carrier; its difference from sprite_yamato_angle
	/// places the target in the sight.
	/// </summary>
	public float target_to_enemy_angle;
	public float deltaangle;
	public float myship_forward_speed;
	public float myship_steering_angle;
	public float myship_forward_speed_delta;
	public float myship_steering_angle_delta;
	/// <summary>
	/// Per-hull multipliers: 1 for Yamato and 0.8, 0.8, 0.8 and 0.7 for Iowa; the shell-speed
	/// factor scales every range limit.
	/// </summary>
	public float houdan_initial_speed_factor;
	public float houdan_energy_factor;
	public float armor_strength_factor;
	public float houdan_loading_time_factor;

	/// <summary>
	/// Enemy aiming spread, set by difficulty in Start; each enemy shot shrinks the range by 10%
	/// and redraws both rates within it.
	/// </summary>
	public float enemy_fire_system_error_rate_x;
	public float enemy_fire_system_error_rate_y;
	public float enemy_fire_system_error_range;
	public float enemy_canon_error_rate;
	/// <summary>
	/// Set to the difficulty default on every player shot, or a third of it when
	/// game_manager.gamegod_meichu_up is 1.
	/// </summary>
	public float my_canon_error_rate;
	public float my_canon_error_rate_default;

	/// <summary>
	/// Expected flight time of the last enemy shell, from the ballistic formula in the enemy firing
	/// block.
	/// </summary>
	public float houdan_arraival_time;
	public float enemy_houdan_time;
	public float enemy_fire_distance;
	/// <summary>
	/// gR/v² and half its arcsine, the launch angle for range R at speed v under gravity g.
	/// </summary>
	public float inner_asin;
	public float upper_angle;

	/// <summary>
	/// Shots fired by each side; only incremented in the shown code.
	/// </summary>
	public int enemy_fire_number;
	public int my_fire_number;
	/// <summary>
	/// 1 while an enemy shell is in flight and enemy_houdan_time is counting toward
	/// houdan_arraival_time.
	/// </summary>
	public int enemy_houdan_time_count_ena;

	// **** Control Information
	public int all_gun_fire_status;		// OnClick Button for all fire mode
	/// <summary>
	/// Read as a bit mask: bits 0, 1 and 2 light gun lamps 1 to 3, and firing needs at least one
	/// bit set.
	/// </summary>
	public int myship_houtou_status;	// Guns status
	public int myship_steering;
	public int myship_accel;
	/// <summary>
	/// Packed damage flags, one decimal digit per gun: gun3*100 + gun2*10 + gun1, so guns 1 and 3
	/// damaged gives 101.
	/// </summary>
	public int canon_houtou_ship_status;	// OnClick Buttun for single fire mode
	public int canon_houtou_inner_status;

	//   *** Private Variable

	int	first_time_process;
	/// <summary>
	/// Frames counted since nextTime was last advanced; shown as FPS in debug mode.
	/// </summary>
	int	framecount;
	/// <summary>
	/// 1 once the enemy clock has rolled over and a new shot may fire; stops a second shot in the
	/// same 5–6 s window.
	/// </summary>
	int     enemy_sound_fire_oneshot;

	int     canon_reloadsound_enable;
	int     fire_sound_enable;
	/// <summary>
	/// Lets the final explosion and exit button appear only once when the ship sinks.
	/// </summary>
	int 	ship_sink_once_ena;
	/// <summary>
	/// Damage stage: 1 intact, 2 after HP &lt; 50, 3 after HP &lt; 30, 0 after HP &lt; 20; each
	/// stage spawns one marker.
	/// </summary>
	int	critical_smoke_ena;
	/// <summary>
	/// Number of full-salvo choices the enemy may still make; at 0 or below every later salvo
	/// choice is turned back to single fire.
	/// </summary>
	int	enemy_seisha_counter;

	/// <summary>
	/// Time.time at which the next one-second FPS sample is taken.
	/// </summary>
	float	nextTime;
	/// <summary>
	/// Grows at 0.5 per second and drives the steady pitch and roll sway.
	/// </summary>
	float	fluctuating_time;
	/// <summary>
	/// Set to 2 on a hit and decays at 0.5 per second, so a hit rocks the ship for 4 seconds.
	/// </summary>
	float	hit_fluctuating_time;
	/// <summary>
	/// Signed roll amplitude for the hit rock, plus or minus by which side faced the other ship,
	/// clamped to plus or minus 10.
	/// </summary>
	float	HP_damage;

	/// <summary>
	/// Shell model constants used by the enemy's flight-time estimate: g = 5 and v = 100 in world
	/// units.
	/// </summary>
	float	gravity_acceleration;
	float	houdan_initial_speed;

	/// <summary>
	/// Main camera height; below -50 the code treats the view as the map mode and hides most of the
	/// HUD.
	/// </summary>
	float	camera_position_y;
	float	ship_direction_indication;
	/// <summary>
	/// Random extra reload delay for the enemy: up to 6, 2 or 0 seconds on easy, normal and hard.
	/// </summary>
	float	enemy_loading_delay_time;

	/// <summary>
	/// Speed and steering telegraph bands with their last values; lamps and voice clips change only
	/// when a band changes.
	/// </summary>
	int ship_steering_position;
	int pre_ship_steering_position;
	int ship_speed_position;
	int pre_ship_speed_position;
	/// <summary>
	/// 0 intact, 1 damaged; once set a gun never returns to 0.
	/// </summary>
	int gun1_status;
	int gun2_status;
	int gun3_status;

	/// <summary>
	/// Counts hits; only incremented in the shown code.
	/// </summary>
	int damage_counter;
	int damage_counter_pre;
	/// <summary>
	/// Lets the map-mode HUD teardown run only once; nothing in the shown code sets it back to 1.
	/// </summary>
	int camera_map_mode_once;
	/// <summary>
	/// Shared by the win, lose and timeout gongs, so only the first of them plays.
	/// </summary>
	int sunk_sound_oneshot_ena;

	public string myship_status_string;
	public string enemyship_status_string;
	string my_ladder_status_string;
	string my_screw_status_string;
	string my_fire_range_status_string;
	string my_ship_text;
	string enemy_ship_text;
	string battle_result_text;

	//***  Parameter for single play (level = 2) ****
	int level2_anglechange_ena;
	int level2_strategy_mode;
	int level2_challenge_mode;
	int level2_strategy_timemode;
	int level2_fight_mode;
	int level2_fight_mode_option;

	//    Timer to Change Clijack
	float level2_steering_time;
	/// <summary>
	/// Seconds until the AI next picks a heading and speed; a new value is drawn each time it runs
	/// out.
	/// </summary>
	float level2_steering_time_max;
	/// <summary>
	/// -1 or +1 picked in Start; it mirrors every relative steering angle so the AI prefers one
	/// side.
	/// </summary>
	float level2_strategy_direction;
	float level2_steering_target_relative_angle;
	/// <summary>
	/// Absolute heading the AI turns toward, wrapped to within 180 degrees of the current heading.
	/// </summary>
	float level2_steering_target_angle;
	/// <summary>
	/// Base angle off the bearing to the player, alternated between two values on each decision in
	/// the same fight option.
	/// </summary>
	float level2_steering_target_angle_core;
	float level2_steering_target_angle_max;
	/// <summary>
	/// Fraction of move_speed_max the AI speeds up or slows down toward at level2_speed_delta_max
	/// units per second.
	/// </summary>
	float level2_speed_target;
	float level2_speed_delta_max;
	float level2_strategy_time;

	// ***  MyShip Fire Data  ****
	float	myship_fire_trigger_timer;
	/// <summary>
	/// Turning-rate multiplier for both steering paths: 1 for Yamato and 2 for Iowa, so Iowa's
	/// steering builds twice as fast.
	/// </summary>
	float myship_steering_factor;

	//  ** Carrier UI tem
	float rdloc_carrier_0_x;
	float rdloc_carrier_1_x;
	float rdloc_carrier_2_x;
	float rdloc_carrier_3_x;
	float rdloc_carrier_4_x;
	float rdloc_carrier_5_x;
	float rdloc_carrier_0_y;
	float rdloc_carrier_1_y;
	float rdloc_carrier_2_y;
	float rdloc_carrier_3_y;
	float rdloc_carrier_4_y;
	float rdloc_carrier_5_y;
	/// <summary>
	/// Carrier HP clamped to 0–100 by carrier_hp_slider_disp; used for sliders, radar tint, the HP
	/// text and the result count.
	/// </summary>
	float carrier_hp_copy0;
	float carrier_hp_copy1;
	float carrier_hp_copy2;
	float carrier_hp_copy3;
	float carrier_hp_copy4;
	float carrier_hp_copy5;
	Image temp_image;
	Sprite temp_sprite;
	Color text_white_color;
	Color text_dark_color;
	/// <summary>
	/// Camera mode read from CameraControl every frame; mode 2 is the one that shows the full sight
	/// HUD.
	/// </summary>
	int camera_mode_copy;

	/// <summary>
	/// 1 when the last enemy shot's drawn errors were both within plus or minus 0.08; it lets the
	/// impact marker show.
	/// </summary>
	public int enemy_houdan_near_chakudan;
	/// <summary>
	/// Index 0–5 of the one carrier tested for ramming this frame, so each carrier is checked every
	/// sixth frame.
	/// </summary>
	public int carrier_collision_detect_scan;

	//  ** Bounus Stage parameter
	public int bonus_stage_game; // = 10 for level1 easy, =11 for level2 normal, =12 for level3 hard
	/// <summary>
	/// Set to 1 in a frame where the terrain 60 units ahead of the bow is above water level in
	/// stages 10 to 14.
	/// </summary>
	int bonus_stage_game_collision;
	int carriers_display_scan_id;
	/// <summary>
	/// Off-map point where the unused opponent is parked every frame during bonus stages.
	/// </summary>
	Vector3 enemyship_position_for_bonus_stage;

	// *** Temporary local parameter
	float target_error_range2;
	float enemy_ship_angle2;
	float error_x2;
	float error_z2;
	float disp_x2;
	float disp_y2;
	Quaternion target_error_quaternion2;
	Quaternion target_line_quaternion2;

	//  ** UI for Bonus Result Displaying
	GameObject ui_panel_bonus_result_display;
	Text ui_text_bonus_result_title;
	Text ui_text_bonus_result_detail;
	Text ui_text_bonus_result_history;
	Text ui_text_watch_sky;
	Text ui_text_enemy_carrier_hp;

	//  ** UI for Enemy Attacking Information Display
	public Button ui_button_enemy_houdan_watch;
	public Image ui_image_check_box_on;
	public Image ui_image_check_box_off;

	//  ** AudioSource
	public AudioSource sound_my_fire;
	public AudioSource sound_enemy_fire;
	public AudioSource sound_enemy_chakudan;

	/// <summary>
	/// Extra clips taken by index from this object's AudioSource list in Start, so the component
	/// order on the prefab matters.
	/// </summary>
	public AudioSource sound_houdan_loading;
	public AudioSource sound_starboard;
	public AudioSource sound_port;
	public AudioSource sound_steady;
	public AudioSource sound_full_speed;
	public AudioSource sound_half_speed;
	public AudioSource sound_stop;
	public AudioSource sound_gong_fight;
	public AudioSource sound_gong_you_win;
	public AudioSource sound_gong_you_lose;
	public AudioSource sound_gong_timeout;
	public AudioSource sound_big_explosion;

	//  ** for bonus stage number as carreir HP
	int destroyed_screw_ena;
	/// <summary>
	/// 1 once the bonus result panel is shown; both AI paths then hold move_speed at 0.
	/// </summary>
	int bonus_result_display_status;
	/// <summary>
	/// 1 only on the player's instance (set in Start), so the result block runs once and only
	/// there.
	/// </summary>
	int bonus_calc_enable;
	/// <summary>
	/// Sum of the six clamped carrier HPs; starts at 600 so the all-sunk check, which needs exactly
	/// 0, cannot fire before the first real sum.
	/// </summary>
	public float carrier_hp_sum_final;
	/// <summary>
	/// Seconds since every carrier reached 0 HP; above 10 it ends the game.
	/// </summary>
	public float zero_carriers_hp_timer;

	// ** local game status
	Vector3 [] carrier_in_display_pos = new Vector3[6];
	float [] carrier_in_display_angle = new float[6];
	float [] carrier_HP = new float[6];

	//  ----------------------------
	//    MAIN PROCESSING ROUTINE
	//  ----------------------------
	void  Awake() {

	}

	/// <summary>
	/// Runs once per ship: reads the bonus stage and ship choices, looks up UI objects, sets
	/// defaults, then splits into player and enemy setup before difficulty tuning; the enemy branch
	/// does not touch the player's UI lookups, so both instances depend on the same named scene
	/// objects.
	/// </summary>
	void Start () {
		// Only exact matches are copied, so a value such as 20 keeps bonus_stage_game at 0 and the
		// stage plays as a normal battle.
		bonus_stage_game = 0;
		if(game_manager.gamegod_bonus_stage == 10){
			bonus_stage_game = 10; 
		}
		if(game_manager.gamegod_bonus_stage == 11){
			bonus_stage_game = 11;
		}
		if(game_manager.gamegod_bonus_stage == 12){
			bonus_stage_game = 12;
		}
		if(game_manager.gamegod_bonus_stage == 30){
			bonus_stage_game = 30; 
		}
		if(game_manager.gamegod_bonus_stage == 31){
			bonus_stage_game = 31; 
		}
		if(game_manager.gamegod_bonus_stage == 32){
			bonus_stage_game = 32;
		}
		// Far outside the battle area, so a parked opponent never shows up in range or collision
		// checks.
		enemyship_position_for_bonus_stage = new Vector3(-10000f,-10000f,-10000f);

		Debug.Log("Ship_navigate initialize ; bonus_stage_game = " + bonus_stage_game.ToString());

		// In bonus game,
		if(bonus_stage_game>9){
			g_carrier_0 = GameObject.Find ("enemy_carrier_1");
			g_carrier_1 = GameObject.Find ("enemy_carrier_2");
			g_carrier_2 = GameObject.Find ("enemy_carrier_3");
			g_carrier_3 = GameObject.Find ("enemy_carrier_4");
			g_carrier_4 = GameObject.Find ("enemy_carrier_5");
			g_carrier_5 = GameObject.Find ("enemy_carrier_6");
			ui_slider_carrier_0 = GameObject.Find ("Slider_carrier_0").GetComponent<Slider> ();
			ui_slider_carrier_1 = GameObject.Find ("Slider_carrier_1").GetComponent<Slider> ();
			ui_slider_carrier_2 = GameObject.Find ("Slider_carrier_2").GetComponent<Slider> ();
			ui_slider_carrier_3 = GameObject.Find ("Slider_carrier_3").GetComponent<Slider> ();
			ui_slider_carrier_4 = GameObject.Find ("Slider_carrier_4").GetComponent<Slider> ();
			ui_slider_carrier_5 = GameObject.Find ("Slider_carrier_5").GetComponent<Slider> ();
			ui_panel_bonus_result_display = GameObject.Find ("Panel_bonus_stage_result");
			ui_text_bonus_result_title = GameObject.Find ("text_bonus_result_title").GetComponent<Text> ();
			ui_text_bonus_result_detail = GameObject.Find ("text_bonus_result_detail").GetComponent<Text> ();
			ui_text_bonus_result_history = GameObject.Find ("text_bonus_result_history").GetComponent<Text> ();
			ui_text_watch_sky = GameObject.Find ("Text_watch_sky").GetComponent<Text> ();
			ui_text_enemy_carrier_hp = GameObject.Find ("Text_enemy_carrier_HP").GetComponent<Text> ();
			// Pushes the result panel 10000 units to the side; the result block moves it back to
			// the origin.
			ui_panel_bonus_result_display.transform.localPosition = new Vector3 (10000f, 0f, 0f);
			Debug.Log("Bonus Stage Object Loading Complete ");

		}
		// Default shell count; the player's branch overwrites it with the saved amount from
		// game_manager.
		myship_this_battle_houdan_num = 35;
		g_game_Management_Object = GameObject.Find ("Game_Management_Object");
		// Without a manager object the choices fall back to Yamato for the player and Iowa for the
		// opponent, though other settings are still read from game_manager's static fields.
		if (g_game_Management_Object == null) {
			Debug.Log ("Game Manager lost");
			gamegod_myship_select_copy = 0;
			gamegod_enemyship_select_copy = 1;
		} else {
			Debug.Log ("Game Manager Found: Use Saved Parameter");
			//** Read MyShi Select flag for Myship Seting **
			gamegod_myship_select_copy = game_manager.gamegod_myship_select;


		// **  Enemy Same as last my ship
			gamegod_enemyship_select_copy = game_manager.gamegod_enemyship_select;
		}

		//***  Common Inial
		camera_map_mode_once = 1;
		destroyed_screw_ena =1;
		all_gun_fire_status = 0;
		// ** for radar display
		rader_screen_zero_x  = 334;
		rader_screen_zero_y  = 174;
		rader_screen_gain    = 100;
		// ** Initial for my play => this parameter will not be common with level2 enemy ship control
		myship_steering = 0;
		myship_accel = 2;
		ship_steering_factor = 1.0f; // Full Steering for Level2
		ship_screw_factor = 1.0f;	// Full Speed for Level 2
		myship_chakudan_view_enable = 0;
		enemy_houdan_near_chakudan = 0;
		myship_houtou_status = 0;

		canon_houtou_ship_status = 0;
		canon_houtou_inner_status = 0;

		gun1_status = 0;
		gun2_status = 0;
		gun3_status = 0;

		camera_mode_copy = 2;

		// ** UI Object
		ui_enemy_yamato_image = GameObject.Find("sprite_top_yamato").GetComponent<Image>(); 
		ui_my_yamato_top_image = GameObject.Find("sprite_top_real_yamato").GetComponent<Image>(); 
		ui_tate_target_line = GameObject.Find("sprite_tate_line").GetComponent<Image>(); 
		ui_yoko_target_line = GameObject.Find("sprite_yoko_line").GetComponent<Image>(); 
		ui_yoko_target_line2 = GameObject.Find("sprite_yoko_line2").GetComponent<Image>(); 
		ui_enemy_arrow = GameObject.Find("sprite_enemy_arrow").GetComponent<Image>(); 
		ui_fire_status_image = GameObject.Find("sprite_fire_status").GetComponent<Image>();
		ui_steering_reading = GameObject.Find("steering_reading").GetComponent<Image>();
		ui_drive_bar = GameObject.Find("vertical_bar").GetComponent<Image>();
		ui_range_reading = GameObject.Find("fire_range_reading").GetComponent<Image>();

		ui_slider_enemy = GameObject.Find ("Slider_enemy_HP").GetComponent<Slider> ();
		ui_slider_my = GameObject.Find ("Slider_my_HP").GetComponent<Slider> ();

		ui_HUD_circle1 = GameObject.Find ("sprite_HUD_circle1").GetComponent<Image> ();
		ui_HUD_circle2 = GameObject.Find ("sprite_HUD_circle2").GetComponent<Image> ();

		ui_lamp_left_1 =   GameObject.Find ("lamp_left_1").GetComponent<Image> ();
		ui_lamp_left_2 =   GameObject.Find ("lamp_left_2").GetComponent<Image> ();
		ui_lamp_right_1 =  GameObject.Find ("lamp_right_1").GetComponent<Image> ();
		ui_lamp_right_2 =  GameObject.Find ("lamp_right_2").GetComponent<Image> ();
		ui_lamp_front_1 =  GameObject.Find ("lamp_front_1").GetComponent<Image> ();
		ui_lamp_front_2 =  GameObject.Find ("lamp_front_2").GetComponent<Image> ();
		ui_lamp_front_3 =  GameObject.Find ("lamp_front_3").GetComponent<Image> ();
		ui_lamp_gun_1 = GameObject.Find("lamp_gun1").GetComponent<Image> ();
		ui_lamp_gun_2 = GameObject.Find("lamp_gun2").GetComponent<Image> ();
		ui_lamp_gun_3 = GameObject.Find("lamp_gun3").GetComponent<Image> ();

		ui_sprite_salvo_all_fire =  GameObject.Find("sprite_salvo_all_fire").GetComponent<Image> ();
		ui_sprite_1x3_fire =        GameObject.Find("sprite_1x3_fire").GetComponent<Image> ();

		ui_map_myship = 	GameObject.Find("rader_my_ship").GetComponent<Image> ();
		ui_map_enemyship = 	GameObject.Find("rader_enemy_ship").GetComponent<Image> ();
		ui_map_panel_left = GameObject.Find("GUI_mask_panel_left").GetComponent<Image> ();
		ui_map_panel_right = GameObject.Find("GUI_mask_panel_right").GetComponent<Image> ();
		ui_sprite_all_gun_fire = GameObject.Find("sprite_all_gun_fire").GetComponent<Image> ();


		ui_button_quit = GameObject.Find("Quit").GetComponent<Button>();
		ui_button_exitscene = GameObject.Find("Exit_from_scene").GetComponent<Button> ();
		ui_button_all_gun_fire = GameObject.Find ("all_gun_fire").GetComponent<Button> ();

		// ** UI Text
		ui_text_myship_position = GameObject.Find("Text_myship_position").GetComponent<Text>();
		ui_text_myship_status = GameObject.Find("Text_myship_status").GetComponent<Text>();
		ui_text_enemyship_status = GameObject.Find("Text_enemyship_status").GetComponent<Text>(); 
		ui_text_myship_sunk = GameObject.Find("text_myship_sunk").GetComponent<Text>();
		ui_text_enemyship_sunk = GameObject.Find("text_enemyship_sunk").GetComponent<Text>();
		ui_text_joystick_raw = GameObject.Find("Text_joystick_raw").GetComponent<Text>(); 
		ui_joystick_sight_ctl = GameObject.Find("sight_control").GetComponent<UnityStandardAssets.CrossPlatformInput.Joystick>();

		ui_text_opp_ship_view = GameObject.Find("opp_ship_view").GetComponent<Text>(); 
		ui_text_your_ship_view = GameObject.Find("your_ship_view").GetComponent<Text>(); 
		ui_text_view_control_stick = GameObject.Find("view_control_stick").GetComponent<Text>(); 
		ui_button_enemy_houdan_watch = GameObject.Find ("Button_enemy_houdan_watch").GetComponent<Button> (); 
		ui_image_check_box_on = GameObject.Find ("Image_check_box_on").GetComponent<Image> (); 
		ui_image_check_box_off = GameObject.Find ("Image_check_box_off").GetComponent<Image> (); 

		// Stages 10–14 show six carrier sprites; stages above 25 reuse two carrier sprites and
		// four battleship sprites, and both hide the single-enemy HP slider.
		if ((bonus_stage_game > 9) && (bonus_stage_game < 15)) {
			ui_slider_enemy.transform.localPosition = new Vector3(-10000f,0f,0f);
			ui_image_carrier_0 = GameObject.Find ("sprite_top_carrier_0").GetComponent<Image> ();
			ui_image_carrier_1 = GameObject.Find ("sprite_top_carrier_1").GetComponent<Image> ();
			ui_image_carrier_2 = GameObject.Find ("sprite_top_carrier_2").GetComponent<Image> ();
			ui_image_carrier_3 = GameObject.Find ("sprite_top_carrier_3").GetComponent<Image> ();
			ui_image_carrier_4 = GameObject.Find ("sprite_top_carrier_4").GetComponent<Image> ();
			ui_image_carrier_5 = GameObject.Find ("sprite_top_carrier_5").GetComponent<Image> ();
		} else if (bonus_stage_game > 25) {
			ui_slider_enemy.transform.localPosition = new Vector3 (-10000f, 0f, 0f);
			ui_image_carrier_0 = GameObject.Find ("sprite_top_carrier_0").GetComponent<Image> ();
			ui_image_carrier_1 = GameObject.Find ("sprite_top_carrier_1").GetComponent<Image> ();
			ui_image_carrier_2 = GameObject.Find ("sprite_top_yamato").GetComponent<Image> ();
			ui_image_carrier_3 = GameObject.Find ("sprite_top_yamato1").GetComponent<Image> ();
			ui_image_carrier_4 = GameObject.Find ("sprite_top_yamato2").GetComponent<Image> ();
			ui_image_carrier_5 = GameObject.Find ("sprite_top_yamato3").GetComponent<Image> ();
		}

		//**  Battle Condition initial
		battle_field_x_min =  100;
		battle_field_x_max = 1000;
		battle_field_z     = 1000;
		if (game_manager.gamegod_my_level == 1) {
			battle_field_x_min =  300;
		}
		if (game_manager.gamegod_my_level == 2) {
			battle_field_x_min =  500;
		}

		// ** Common Enemy and My Setting
		all_fire_control =  0;
		fluctuating_time = 0;
		myship_fire_trigger = 0;
		myship_fire_trigger_delaytime = 1.7f;
		fire_sound_enable = 1;
		right_canon = 0;
		left_canon = 0;	 
		up_canon = 0;	 
		down_canon = 0;	
		// Initial aim 500 units ahead; with the 15 s starting reload, the player cannot fire for
		// the first 15 seconds.
		my_fire_distance = 500;
		my_fire_angle = 0;
		myship_fire_canon_reloadtime = 15;
		canon_reloadsound_enable = 1;
		target_change_trigger_direction = 0;
		deltaangle = 0;
		enemy_sound_fire_oneshot = 1;
		ship_HP = 100;
		ship_prior_HP = ship_HP;
		zero_HP_timer = 0;
		gameend_request = 0;

		gametime_over = 0;
		// First FPS sample one second after start.
		nextTime = Time.time + 1;
		enemy_distance = 0;
		// Transform.FindChild is the older Unity name for Transform.Find; the child must exist or
		// .gameObject throws.
		g_move_target = this.gameObject.transform.FindChild("move_target").gameObject;
		running_time = 0;
		move_speed = 10;
		move_speed_max = 10;
		houdan_initial_speed_factor = 1f;
		houdan_energy_factor = 1f;
		armor_strength_factor = 1f;
		houdan_loading_time_factor = 1f;
		myship_identify = 0;
		fire_target_x=0;
		fire_target_z=0;
		first_time_process =0;
		// g = 5 and v = 100 give a maximum range of v²/g = 2000 units, matching the roughly
		// 2000-unit range limits used elsewhere.
		gravity_acceleration = 5f;
		houdan_initial_speed = 100f;
		houdan_arraival_time = 0;
		enemy_houdan_time = 0;
		enemy_houdan_time_count_ena = 0;
		enemy_fire_distance = 0;
		inner_asin = 0f;
		upper_angle = 0f;
		ship_sink_once_ena = 1;
		critical_smoke_ena = 1;
		collision_receive=0;
		collision_receive_ena = 1;
		collision_send_ena = 1;
		sunk_sound_oneshot_ena = 1;
		carriers_display_scan_id = 0;
		zero_carriers_hp_timer = 0;

		//**  check AudioSource
		AudioSource [] sound_list = GetComponents<AudioSource> ();
		sound_my_fire = sound_list [0];
		sound_enemy_fire = sound_list [1];
		sound_enemy_chakudan = sound_list [2];

		// SET parameter for each player
		//** my ship
		if(this.transform.name=="myyamato"){
			myship_identify = 1;
		}

		if(myship_identify==1){
			// **       MY SHIP COMMAND POST Control
			if (game_manager.gamegod_debug_debugmode == 0) {
			//** DEBUG OBJECT for Triggering Victoly and Defeat
				GameObject.Find ("button_magic_win").GetComponent<Button> ().gameObject.SetActive (false);
				GameObject.Find ("button_magic_lose").GetComponent<Button> ().gameObject.SetActive (false);
			}


			//** Audio Listener (speaker) 

			sound_houdan_loading = sound_list [3];
			sound_starboard = sound_list [4];
			sound_port = sound_list [5];
			sound_steady = sound_list [6];
			sound_full_speed = sound_list [7];
			sound_half_speed = sound_list [8];
			sound_stop =sound_list [9];
			sound_gong_fight = sound_list [10];
			sound_gong_you_win = sound_list [11];
			sound_gong_you_lose = sound_list [12];
			sound_gong_timeout = sound_list [13];

			// sound_big_explosion is taken from the list only in bonus stages; in normal battles
			// the collision code uses whatever the field already holds.
			if (game_manager.gamegod_bonus_stage > 9) {
				sound_big_explosion = sound_list [14];
			}

			g_enemy_battleship = GameObject.Find ("enemyyamato");
			g_mygame_manager = GameObject.Find ("GameMaster");

			// **set yamato mesh object
			if(gamegod_myship_select_copy == 0){ 
				g_my_ship_mesh=(GameObject)Instantiate(prefab_yamato_mesh, new Vector3(0,0,0), Quaternion.Euler(new Vector3(0,0,0)) ); 
				myship = 0;
				my_ship_text = "Your YAMATO : ";
				myship_steering_factor = 1f;
			} else {
				g_my_ship_mesh=(GameObject)Instantiate(prefab_iowa_mesh, new Vector3(0,0,0), Quaternion.Euler(new Vector3(0,0,0)) ); 
				myship = 1;
				my_ship_text = "Your IOWA : ";
				myship_steering_factor = 2f;
			}
			g_my_ship_mesh.transform.parent = this.transform; 
			g_my_ship_mesh.transform.localPosition=new Vector3(0,0,0); 
			g_my_ship_mesh.transform.localRotation=Quaternion.Euler(new Vector3(0,0,0)); 

			// ** My Bring houdan number of each type
			// *** My ship paramters are set in game_manager.cs
			myship_this_battle_houdan_num = game_manager.gamegod_this_battle_houdan;
			game_manager.gamegod_this_battle_houdan = 0;
			PlayerPrefs.SetInt("41",game_manager.gamegod_this_battle_houdan);		

			// Splits the shells over three turrets, capped at 30 each (or 50 with
			// gamegod_houdan_up); a remainder of 1 goes to turret 3 and a remainder of 2 to
			// turrets 1 and 2. Example: 35 shells gives 35 % 3 = 2 and 33 / 3 = 11, so 12, 12 and
			// 11.
			if(game_manager.gamegod_houdan_up==0){
				if(myship_this_battle_houdan_num >= 90){
					houtou_1st_houdan_initial = 30;
					houtou_2nd_houdan_initial = 30;
					houtou_3rd_houdan_initial = 30;
				} else {
					int	non3_houdan_num = myship_this_battle_houdan_num % 3;
					houtou_1st_houdan_initial = ( myship_this_battle_houdan_num - non3_houdan_num ) / 3;
					houtou_2nd_houdan_initial = ( myship_this_battle_houdan_num - non3_houdan_num ) / 3;
					houtou_3rd_houdan_initial = ( myship_this_battle_houdan_num - non3_houdan_num ) / 3;
					if (non3_houdan_num == 1){
						houtou_3rd_houdan_initial = houtou_3rd_houdan_initial + 1;
					} else if (non3_houdan_num == 2){
						houtou_1st_houdan_initial = houtou_1st_houdan_initial + 1;
						houtou_2nd_houdan_initial = houtou_2nd_houdan_initial + 1;
					}
				}
			} else { 
				if(myship_this_battle_houdan_num >= 150){
					houtou_1st_houdan_initial = 50;
					houtou_2nd_houdan_initial = 50;
					houtou_3rd_houdan_initial = 50;
				} else {
					int	non3_houdan_num = myship_this_battle_houdan_num % 3;
					houtou_1st_houdan_initial = ( myship_this_battle_houdan_num - non3_houdan_num ) / 3;
					houtou_2nd_houdan_initial = ( myship_this_battle_houdan_num - non3_houdan_num ) / 3;
					houtou_3rd_houdan_initial = ( myship_this_battle_houdan_num - non3_houdan_num ) / 3;
					if (non3_houdan_num == 1){
						houtou_3rd_houdan_initial = houtou_3rd_houdan_initial + 1;
					} else if (non3_houdan_num == 2){
						houtou_1st_houdan_initial = houtou_1st_houdan_initial + 1;
						houtou_2nd_houdan_initial = houtou_2nd_houdan_initial + 1;
					}
				}
			}

			// Total starting load; Update later rebuilds it from the per-turret remain counts
			// while the ship is afloat.
			myship_remain_houdan_num = houtou_1st_houdan_initial + houtou_2nd_houdan_initial + houtou_3rd_houdan_initial;

			//**  Ship Specific Characteristic
			if(gamegod_myship_select_copy == 0){
				move_speed_max = 8f; // Iowa Max is 35knot, Yamato Max is 27knot (350g)
				move_speed = 8f; // Yamato Max is defined 8. 
				houdan_initial_speed_factor = 1f;  // Houdan Speed 2100m/s, Min to 2000m/s, 2 factor brace
				houdan_energy_factor = 1f;	// Iowa : 320 kj / Yamato : 416 kj 
				armor_strength_factor = 1f;   // Iowa : 310 mm / Yamato : 410 mm
				houdan_loading_time_factor = 1f;   // Iowa : 20 sec / Yamato : 30 sec
			}else { 
				move_speed_max = 10f; // Yamato Max is 35knot, Iowa Max is 27knot (350g)
				move_speed = 10f; // Yamato Max is defined 10. 
				houdan_initial_speed_factor = 0.8f; // Houdan Speed 2100m/s, Min to 2000m/s, 2 factor brace
				houdan_energy_factor = 0.8f;	// Iowa : 320 kj / Yamato : 416 kj 
				armor_strength_factor = 0.8f;	// Iowa : 310 mm / Yamato : 410 mm
				houdan_loading_time_factor = 0.7f;	// Iowa : 20 sec / Yamato : 30 sec
			}

			// Privilege code 72 adds 30% shell energy to the player's ship; later it also halves
			// enemy aiming spread.
			if (game_manager.gamegod_ads_privilege2 == 72) {
				houdan_energy_factor = houdan_energy_factor * 1.3f;
			}

			// Normal battle: random start and waypoint on the positive-x side, then the ship is
			// turned toward the result of target_position minus its position.
			if(bonus_stage_game < 10){
				g_fire_target = GameObject.Find ("myyamato_fire_target_null");
				this.transform.position = new Vector3(Random.value*( battle_field_x_max - battle_field_x_min )+battle_field_x_min , 0, 2.0f*( 0.5f - Random.value )*battle_field_z); 
				g_move_target.transform.position = new Vector3 (Random.value*( battle_field_x_max - battle_field_x_min )+battle_field_x_min, 0,  2.0f*( 0.5f - Random.value )*battle_field_z);
				target_x = Random.value*( battle_field_x_max - battle_field_x_min )+battle_field_x_min;
				target_z = 2.0f*( 0.5f - Random.value )*battle_field_z;
				target_position = new Vector3 (target_x, 0, target_z);
				this.transform.LookAt(target_position - this.transform.position);
			} else if (bonus_stage_game < 19) {
				this.transform.position = new Vector3 (0f, 0, 0f); 
				this.transform.LookAt(new Vector3 (-1000f, 0, 0f));
				g_fire_target = GameObject.Find ("myyamato_fire_target_null");
			} else {
				this.transform.position = new Vector3 (500f*(Random.value-0.5f), 0, 500f*(Random.value-0.5f)); 
				this.transform.LookAt(new Vector3 (-1000f-Random.value*1000f, 0, 5000f*Random.value-2000f));
				g_fire_target = GameObject.Find ("myyamato_fire_target_null");
			}
			// Places the aim point 500 units straight ahead so fire_target_x and fire_target_z are
			// valid before the first Update.
			g_fire_target.transform.position = this.transform.position + my_fire_distance * this.transform.forward;
			fire_target_x = g_fire_target.transform.position.x;
			fire_target_z = g_fire_target.transform.position.z;
			first_time_process =1;

			// Set Ladder Lamp
			ui_lamp_left_1.enabled = false;
			ui_lamp_left_2.enabled = false;
			ui_lamp_right_1.enabled = false;
			ui_lamp_right_2.enabled = false;
			ui_lamp_front_1.enabled = true;
			ui_lamp_front_2.enabled = true;
			ui_lamp_front_3.enabled = false;

			ui_button_quit.gameObject.SetActive(false);
			ui_button_exitscene.gameObject.SetActive(false);
			ui_map_panel_left.enabled = false;
			ui_map_panel_right.enabled = false;
			ui_sprite_all_gun_fire.enabled = false;
			//** JOY Stick
			myship_forward_speed = move_speed_max/2;
			myship_steering_angle = 0;
			myship_forward_speed_delta = 0.01f;
			myship_steering_angle_delta = 0.01f;

			//** Ship Status for Speed and Steering 
			ship_steering_position = 0;
			pre_ship_steering_position = 0;
			ship_speed_position =2;
			pre_ship_speed_position =2;
			ui_text_myship_status.text = "Ready";
			ui_text_myship_sunk.text = string.Empty;
			ui_text_myship_position.text = string.Empty;
			ui_text_FPS.text = string.Empty;
			// Six carriers at 100 HP each; the real sum replaces this on the first frame of a
			// bonus stage.
			carrier_hp_sum_final = 600;
			bonus_result_display_status = 0;
			bonus_calc_enable = 1;
		} else {
			// ** ENEMY SHIP COMMAND POST Control

			//** Audio Listener (speaker) 
			sound_gong_you_win = sound_list [3];

			g_my_battleship = GameObject.Find ("myyamato");
			ui_text_enemyship_status.text = "Ready";

			// **set yamato mesh object
			if(gamegod_enemyship_select_copy == 0){ 
				g_enemy_ship_mesh=(GameObject)Instantiate(prefab_yamato_mesh, new Vector3(0,0,0), Quaternion.Euler(new Vector3(0,0,0)) ); 
				myship = 0;
				// The displayed level is gamegod_my_level + 1, so internal levels 0–2 show as 1–3.
				enemy_ship_text = "Opponent YAMATO( Level "+ ( game_manager.gamegod_my_level +1).ToString()+") : ";
				myship_steering_factor = 1f;
			} else {
				g_enemy_ship_mesh=(GameObject)Instantiate(prefab_iowa_mesh, new Vector3(0,0,0), Quaternion.Euler(new Vector3(0,0,0)) ); 
				myship = 1;
				enemy_ship_text = "Opponent IOWA( Level "+ ( game_manager.gamegod_my_level +1).ToString()+") : ";
				myship_steering_factor = 2f;
			}
			g_enemy_ship_mesh.transform.parent = this.transform; 
			g_enemy_ship_mesh.transform.localPosition=new Vector3(0,0,0); 
			g_enemy_ship_mesh.transform.localRotation=Quaternion.Euler(new Vector3(0,0,0)); 


			// ** Enemy Bring houdan number of each type
			enemyship_this_battle_houdan_num = 90; 
			if (game_manager.gamegod_current_stage_level == 2) {
				enemyship_this_battle_houdan_num = 150;
			}


			// ** Ship Specific Characteristic
			if(gamegod_enemyship_select_copy == 0){
				move_speed_max = 8f; // Iowa Max is 35knot, Yamato Max is 27knot (350g)
				move_speed = 8f; // Yamato Max is defined 8. 
				houdan_initial_speed_factor = 1f;  // Houdan Speed 2100m/s, Min to 2000m/s, 2 factor brace
				houdan_energy_factor = 1f;	// Iowa : 320 kj / Yamato : 416 kj 
				armor_strength_factor = 1f;   // Iowa : 310 mm / Yamato : 410 mm
				houdan_loading_time_factor = 1f;   // Iowa : 20 sec / Yamato : 30 sec
			}else { 
				move_speed_max = 10f; // Yamato Max is 35knot, Iowa Max is 27knot (350g)
				move_speed = 10f; // Yamato Max is defined 10. 
				houdan_initial_speed_factor = 0.8f; // Houdan Speed 2100m/s, Min to 2000m/s, 2 factor brace
				houdan_energy_factor = 0.8f;	// Iowa : 320 kj / Yamato : 416 kj 
				armor_strength_factor = 0.8f;	// Iowa : 310 mm / Yamato : 410 mm
				houdan_loading_time_factor = 0.7f;	// Iowa : 20 sec / Yamato : 30 sec
			}
			// The enemy clock starts at -30 and fires above 5, so the first enemy shot comes after
			// about 35 s, or 8 s after the ships come within range if the -3 clamp below applies
			// first.
			all_fire_control =  -30;

			//** Enemy launch at further area
			this.transform.position = new Vector3(-1.0f*Random.value*( battle_field_x_max - battle_field_x_min )-battle_field_x_min , 0, 2.0f*( 0.5f - Random.value )*battle_field_z); 
			target_x = -1.0f*Random.value*( battle_field_x_max - battle_field_x_min )-battle_field_x_min;
			target_z = 2.0f*( 0.5f - Random.value )*battle_field_z;
			g_move_target.transform.position = new Vector3 (target_x, 0, target_z);
			target_position = new Vector3 (target_x, 0, target_z);
			//** Ennemy Target Direction 
			this.transform.LookAt(target_position - this.transform.position);

			//** AI Control Logic of Enemy Ship
			level2_anglechange_ena = 0;
			level2_steering_time = 2.0f;
			level2_steering_time_max = 10f;
			level2_steering_target_angle = 0f;
			level2_steering_target_angle_core = 0f;
			level2_steering_target_angle_max = 10f;
			level2_steering_target_relative_angle = 0f;
			ui_text_enemyship_sunk.text = string.Empty;
			level2_fight_mode = 0;
			level2_speed_target = 1f;
			level2_speed_delta_max = 1f;
			level2_strategy_timemode = 0;
			level2_strategy_time = 0;


		}

		// ** Common parameter adjust for Battle Level (qame_manager.gamegod_my_level = 0 : easy, = 1 : normal, = 2 hard
		target_change_trigger = 0;
		// Difficulty table: easier levels give the enemy wider spread, fewer salvos and longer
		// reloads; the player's own spread shrinks only slightly, from 0.05 to 0.03.
		if(game_manager.gamegod_my_level==0){
			enemy_fire_system_error_rate_x = 0.1f;
			enemy_fire_system_error_rate_y = 0.1f;
			enemy_fire_system_error_range = 0.1f;
			enemy_canon_error_rate = 0.1f;
			my_canon_error_rate = 0.05f;
			my_canon_error_rate_default = 0.05f;
			enemy_seisha_counter = 5;
			enemy_loading_delay_time = 6.0f;
		} else if (game_manager.gamegod_my_level==1){
			enemy_fire_system_error_rate_x = 0.04f;
			enemy_fire_system_error_rate_y = 0.04f;
			enemy_fire_system_error_range = 0.05f;
			enemy_canon_error_rate = 0.04f;
			my_canon_error_rate = 0.04f;
			my_canon_error_rate_default = 0.04f;
			enemy_seisha_counter = 20;
			enemy_loading_delay_time = 2.0f;
		} else {
			enemy_fire_system_error_rate_x = 0.01f;
			enemy_fire_system_error_rate_y = 0.01f;
			enemy_fire_system_error_range = 0.01f;
			enemy_canon_error_rate = 0.01f;
			my_canon_error_rate = 0.03f;
			my_canon_error_rate_default = 0.03f;
			enemy_seisha_counter = 50;
			enemy_loading_delay_time = 0f;
		}

		// Privilege 72 halves the enemy's aiming spread and cuts both sides' cannon error rates by
		// 30%.
		if (game_manager.gamegod_ads_privilege2 == 72) {
			enemy_fire_system_error_rate_x = enemy_fire_system_error_rate_x * 0.5f;
			enemy_fire_system_error_rate_y = enemy_fire_system_error_rate_y * 0.5f;
			enemy_fire_system_error_range = enemy_fire_system_error_range * 0.5f; 
			enemy_canon_error_rate = enemy_canon_error_rate * 0.7f;
			my_canon_error_rate = my_canon_error_rate * 0.7f;
			my_canon_error_rate_default = my_canon_error_rate_default * 0.7f;
		}
			
		//*** UI Control for Myship Tring Angle and Range
		enemy_fire_number = 0;
		my_fire_number = 0;
		//*** Common
		hit_fluctuating_time = 0;
		HP_damage = 0;
		enemyship_status_string = string.Empty;
		myship_status_string = string.Empty;
		my_ladder_status_string = string.Empty;
		my_screw_status_string = string.Empty;
		my_fire_range_status_string = string.Empty;

		// ***  Damage 
		damage_counter = 0;
		damage_counter_pre = 0;

		// ** level2 strategy mode define 	0 ; mux strategy, 1 : AI is hard attack ,2 : AI is soft attack

		if ((myship == 0) && (gamegod_myship_select_copy == 1)) {
			level2_strategy_mode = 1; //** AI attacks by Yamato
		}else if ((myship == 1) && (gamegod_myship_select_copy == 0)) {
			level2_strategy_mode = 2;
		} else {
			level2_strategy_mode = 0;
		}

		// Random.value > 0.4 gives +1 with probability 0.6 and -1 with 0.4.
		level2_strategy_direction = -1f; 
		if (Random.value > 0.4f){
			level2_strategy_direction = 1f;
		}

		// One battle in five sets challenge mode, which makes even the easy level use the advanced
		// AI.
		level2_challenge_mode = 0; // 0:normal attack 
		if (Random.value > 0.8f){
			level2_challenge_mode = 1;  //1 : offensive attack
		}

		if (game_manager.gamegod_debug_debugmode == 1) {
			ui_text_myship_position.text = "S= " + level2_strategy_mode.ToString () + " : C= " + level2_challenge_mode.ToString ();
		}

		// Baseline child count; Update overwrites child_object_number_current with the raw count
		// every frame.
		child_object_number_start = transform.GetChildCount();
		child_object_number_current = transform.GetChildCount () - child_object_number_start;

		//*******  Common Utility Information
		text_dark_color = Color.blue;
		text_white_color = Color.white;
		// Cleared by the player's ship, which starts after the enemy's, once both have read it.
		if ((myship_identify == 1) && (game_manager.gamegod_ads_privilege2 == 72)) {
			game_manager.gamegod_ads_privilege2 = 0;
		}


	}

	//  ---------------------

	void Update () {
		// Runs every frame for both ships: hit reaction and sway, role-specific control (enemy
		// firing and AI or player input and HUD), waypoint handling, bonus all-sunk and sinking
		// checks, collisions and, on the player, HUD refresh and bonus scoring.
		child_object_number_current = transform.GetChildCount ();
		//**  enter camera position for sight adjust
		camera_position_y =  Camera.main.transform.position.y;

		// **  strategy time increment in level2
		level2_strategy_time = level2_strategy_time + Time.deltaTime;

		//****  Damage adjust all processing  ****
		fluctuating_time = fluctuating_time + 0.5f * Time.deltaTime;
		hit_fluctuating_time = hit_fluctuating_time - 0.5f * Time.deltaTime;
		if (hit_fluctuating_time < 0){
			hit_fluctuating_time = 0;
			HP_damage = 0;
		}
			
		// Any HP drop since the previous frame counts as a hit, whatever lowered it (shells,
		// collisions or the debug buttons).
		if( ship_HP < ship_prior_HP){

			//**** Common Part to Enemy and My Ship
			target_x = 2.0f*( 0.5f - Random.value )*battle_field_x_max;
			target_z = 2.0f*( 0.5f - Random.value )*battle_field_z;
			target_position = new Vector3 (target_x, 0, target_z);
			damage_counter = damage_counter + 1;

			// **** UI Common
			hit_fluctuating_time = 2;
			if(myship_identify==1){
				// The rock direction comes from the raw difference of two 0–360 yaws, so it is not
				// wrapped. Each HP lost adds 0.1 to the amplitude: a 30 HP hit gives 3, and the
				// sum is clamped to plus or minus 10.
				if (Quaternion.LookRotation(g_enemy_battleship.transform.position - transform.position).eulerAngles.y - transform.eulerAngles.y>0){
					HP_damage = HP_damage + 0.1f*(ship_prior_HP-ship_HP);
					if( HP_damage > 10){
						HP_damage = 10;
					}
				} else { 
					HP_damage = HP_damage - 0.1f*(ship_prior_HP-ship_HP);
					if( HP_damage < -10){
						HP_damage = -10;
					}
				}
			} else { 
				if (Quaternion.LookRotation(g_my_battleship.transform.position - transform.position).eulerAngles.y - transform.eulerAngles.y>0){
					HP_damage = HP_damage + 0.1f*(ship_prior_HP-ship_HP);
					if( HP_damage > 10){
						HP_damage = 10;
					}
				} else { 
					HP_damage = HP_damage - 0.1f*(ship_prior_HP-ship_HP);
					if( HP_damage < -10){
						HP_damage = -10;
					}
				}
			}

			//**** Special Part to my Ship 
			if( ship_prior_HP - ship_HP > 10){
				if ( Random.value < 0.1f  && gun1_status==0){
					gun1_status = 1;
					myship_status_string = myship_status_string + "\nGun1 damaged" ;

					g_destroy_houtou1 =(GameObject)Instantiate(prefab_destroyed_part, transform.position, transform.rotation);
					g_destroy_houtou1.transform.parent = this.transform;
					if(myship == 0){
						g_destroy_houtou1.transform.localPosition= new Vector3(0f,8.37f,27.51f); 
					} else { 
						g_destroy_houtou1.transform.localPosition= new Vector3(0f,7.67f,35.90f); 
					}
					g_destroy_houtou1.transform.localEulerAngles = new Vector3 (360*Random.value,360*Random.value,360*Random.value);
				}
				if ( Random.value > 0.9f  && gun2_status==0){
					gun2_status = 1;
					myship_status_string = myship_status_string + "\nGun2 damaged" ;
					g_destroy_houtou2 =(GameObject)Instantiate(prefab_destroyed_part, transform.position, transform.rotation);
					g_destroy_houtou2.transform.parent = this.transform;
					if(myship == 0){
						g_destroy_houtou2.transform.localPosition= new Vector3(0f,9.84f,12.94f); 
					} else { 
						g_destroy_houtou2.transform.localPosition= new Vector3(0f,9.13f,23.40f); 
					}
					g_destroy_houtou2.transform.localEulerAngles = new Vector3 (360*Random.value,360*Random.value,360*Random.value);
				}
				if ( Random.value < 0.1f  && gun3_status==0){
					gun3_status = 1;
					myship_status_string = myship_status_string + "\nGun3 damaged" ;
					g_destroy_houtou3 =(GameObject)Instantiate(prefab_destroyed_part, transform.position, transform.rotation);
					g_destroy_houtou3.transform.parent = this.transform;
					if(myship == 0){
						g_destroy_houtou3.transform.localPosition= new Vector3(0f,7.88f,-41.59f); 
					} else { 
						g_destroy_houtou3.transform.localPosition= new Vector3(0f,7.88f,-41.59f); 
					}
					g_destroy_houtou3.transform.localEulerAngles = new Vector3 (360*Random.value,360*Random.value,360*Random.value);
				}
				// Recomputed after each big hit; guns 2 and 3 damaged gives 110.
				canon_houtou_ship_status = gun3_status*100 + gun2_status*10 + gun1_status;
			}

			//** Couse Trouble of Steering and Screw
			if(destroyed_screw_ena == 1){
				if(( ship_steering_factor != 1.0f) || (ship_screw_factor != 1.0f)){
					
					destroyed_screw_ena = 0;
					g_destroy_screw =(GameObject)Instantiate(prefab_destroyed_part, transform.position, transform.rotation);
					g_destroy_screw.transform.parent = this.transform;
					if(myship == 0){
						g_destroy_screw.transform.localPosition= new Vector3(0f,6.63f,-69.69f); 
					} else { 
						g_destroy_screw.transform.localPosition= new Vector3(0f,6.00f,-73.50f); 
					}
					g_destroy_screw.transform.localEulerAngles = new Vector3 (360*Random.value,360*Random.value,360*Random.value);
				}
			}

			//*****  Common Exit from this if procedure *****
			ship_prior_HP = ship_HP;

			// The three stages run in order in one frame, so a single hit from 60 to 10 HP spawns
			// smoke and all three markers at once.
			if(ship_HP < 50f && critical_smoke_ena == 1){
				critical_smoke_ena = 2;
				g_critical_smoke=(GameObject)Instantiate(prefab_critical_smoke, new Vector3(0,0,0), Quaternion.Euler(new Vector3(0,0,0)) ); 
				g_critical_smoke.transform.parent = this.transform; 
				g_critical_smoke.transform.localPosition=new Vector3(0,11f,-10f); 
				g_critical_smoke.transform.localRotation=Quaternion.Euler(new Vector3(0,0,0)); 

				g_destroy_main1 =(GameObject)Instantiate(prefab_destroyed_part, transform.position, transform.rotation);
				g_destroy_main1.transform.parent = this.transform;
				if(myship == 0){
					g_destroy_main1.transform.localPosition= new Vector3(0f,13.8f,-10.57f); 
				} else { 
					g_destroy_main1.transform.localPosition= new Vector3(0f,13.8f,-10.57f);
				}

				g_destroy_main1.transform.localEulerAngles = new Vector3 (360*Random.value,360*Random.value,360*Random.value);
			}
			if(ship_HP < 30f && critical_smoke_ena == 2){
				critical_smoke_ena = 3;
				g_destroy_main2 =(GameObject)Instantiate(prefab_destroyed_part, transform.position, transform.rotation);
				g_destroy_main2.transform.parent = this.transform;
				if(myship == 0){
					g_destroy_main2.transform.localPosition= new Vector3(0f,9.71f,-24.96f); 
				} else { 
					g_destroy_main2.transform.localPosition= new Vector3(0f,12.19f,-24.96f);
				}

				g_destroy_main2.transform.localEulerAngles = new Vector3 (360*Random.value,360*Random.value,360*Random.value);
			}
			if(ship_HP < 20f && critical_smoke_ena == 3){
				critical_smoke_ena = 0;
				g_destroy_main3 =(GameObject)Instantiate(prefab_destroyed_part, transform.position, transform.rotation);
				g_destroy_main3.transform.parent = this.transform;
				if(myship == 0){
					g_destroy_main3.transform.localPosition= new Vector3(0f,17.07f,-3.62f); 
				} else { 
					g_destroy_main3.transform.localPosition= new Vector3(0f,15.49f,-3.62f);
				}

				g_destroy_main3.transform.localEulerAngles = new Vector3 (360*Random.value,360*Random.value,360*Random.value);
			}

		}
		// Pitch swings plus or minus 1 degree and roll plus or minus 3 degrees with the sway
		// clock; the hit term adds HP_damage × h × sin(π(2 − h)), which is 0 at h = 2 and dies
		// away as h decays to 0.
		transform.eulerAngles = new Vector3(Mathf.Cos(fluctuating_time*1.22f), transform.eulerAngles.y, 3.0f*Mathf.Sin(fluctuating_time * 0.73f)+ HP_damage*hit_fluctuating_time*Mathf.Sin(3.1415f*(2f-hit_fluctuating_time)));

		//**  Common  Information for My and  Enemy HUD
		if (first_time_process == 1) { 
			first_time_process = 0; 
			my_fire_angle = this.transform.eulerAngles.y;
		}

		// ** KeyBoard command for ATTACK_TARGET_CHANGE 
		if(Input.GetKey("t")){				
			target_change_trigger = 1;  
		} 


		//*****************  ENEMY SHIP CONTROL LOGIC HERE  ***********
		if(myship_identify==0){
			// The enemy clock counts up and is pinned at 0 while the player is sunk, so the enemy
			// stops firing.
			all_fire_control = all_fire_control + Time.deltaTime;
			if(g_my_battleship.GetComponent<ship_navigate> ().ship_HP<0){
				all_fire_control = 0;
			}

			// ** Target is not hited by enemy, then enemy sound is stoped.
			if (enemy_houdan_time_count_ena == 1){
				enemy_houdan_time = enemy_houdan_time + Time.deltaTime;
				if(enemy_houdan_time > houdan_arraival_time -4){
					sound_enemy_chakudan.PlayOneShot(sound_enemy_chakudan.clip);	// **  Sound of arraival
					enemy_houdan_time_count_ena = 0;
					myship_chakudan_view_enable = 0;
					enemy_houdan_near_chakudan = 0;						// **  Display is off
				}
				else if(enemy_houdan_time > houdan_arraival_time -4.5f && 
					game_manager.gamegod_chakudan_view_disable == 0 && 
					enemy_houdan_near_chakudan == 1) {
						myship_chakudan_view_enable = 1;					// ** Display of Arrival Point
				}
			}


			//  **  Level can control firing ratio and number of fire bullet
			enemy_fire_distance = Vector3.Distance(g_my_battleship.transform.position , this.transform.position);
			// One shot per cycle, when the clock passes 5 and the oneshot flag is set; the flag
			// returns when the clock rolls over above 6.
			if( all_fire_control > 5 && enemy_sound_fire_oneshot == 1){
				// Salvo chance by stage level: 25%, 50% or 80%; at 50 HP or less every shot is a
				// salvo.
				if(ship_HP > 50){
					if(game_manager.gamegod_current_stage_level == 0){
						if(Random.value<0.25f){ 
							all_gun_fire_status = 1;
						} else {
							all_gun_fire_status = 0;
						}
					} else if (game_manager.gamegod_current_stage_level == 1) {
						if(Random.value<0.5f){ 
							all_gun_fire_status = 1;
						} else {
							all_gun_fire_status = 0;
						}
					} else {
						if(Random.value<0.8f){ 
							all_gun_fire_status = 1;
						} else {
							all_gun_fire_status = 0;
						}
					}
				}else {
					all_gun_fire_status = 1;
				}
				// The salvo budget: on easy the fifth salvo choice brings the counter to 0 and is
				// turned into single fire, as are all later ones.
				if( all_gun_fire_status == 1){
					enemy_seisha_counter --;
					if(enemy_seisha_counter <= 0){
						all_gun_fire_status = 0;
					}
				}
				enemy_sound_fire_oneshot = 0;
				sound_enemy_fire.PlayOneShot(sound_enemy_fire.clip);	// **  Sound of Cannon Firing

				// The spread range shrinks 10% per shot and both errors are redrawn uniformly
				// within plus or minus the range; on easy 0.1 drops to 0.0729 after three shots,
				// inside the 0.08 accuracy window.
				enemy_fire_system_error_range = enemy_fire_system_error_range*0.9f;
				enemy_fire_system_error_rate_x = 2.0f* enemy_fire_system_error_range*(0.5f-Random.value);
				enemy_fire_system_error_rate_y = 2.0f* enemy_fire_system_error_range*(0.5f-Random.value);
				enemy_canon_error_rate = enemy_canon_error_rate * 0.97f;
				enemy_fire_number++;
				if ((enemy_fire_system_error_rate_x < 0.08f) && (enemy_fire_system_error_rate_x > -0.08f) &&
					(enemy_fire_system_error_rate_y < 0.08f) && (enemy_fire_system_error_rate_y > -0.08f)){
						enemy_houdan_near_chakudan = 1;
				}


				// Flight-time estimate: range 1000 gives inner 5 × 1000 / 10000 = 0.5, a launch
				// angle of 15°, and a time of 1000 / (100 × cos 15°) ≈ 10.4 s.
				if(myship_identify==0){
					// **  Parameter Info for Sight Picture Display (only for enemy, my ship use enemy ship info
					enemy_fire_distance = Vector3.Distance(g_my_battleship.transform.position , this.transform.position);
					inner_asin = gravity_acceleration * enemy_fire_distance / (houdan_initial_speed * houdan_initial_speed);
					upper_angle = 0.5f*Mathf.Asin(inner_asin);
					houdan_arraival_time = enemy_fire_distance / (houdan_initial_speed * Mathf.Cos(upper_angle));
					gravity_acceleration = 5f;
					houdan_initial_speed = 100f;
					enemy_houdan_time = 0f;
					enemy_houdan_time_count_ena = 1;
				}

			}
			// ** Default is  -15 second elapsed after fire trigger 
			if( all_fire_control > 6) {
				all_fire_control = -15f * houdan_loading_time_factor - enemy_loading_delay_time*Random.value;
				enemy_sound_fire_oneshot = 1;
			}
				
			// ** It shorten 3second of after fire trigger 
			if(all_fire_control < 0  && enemy_fire_distance > 2001f * houdan_initial_speed_factor){
				all_fire_control = -3f;
			}
		} else { 


		//************************************************
		//***   MY SHIP CONTROL LOGIC HERE   *************
		//************************************************
			float horizontal = 0;
			float vertical = 0;

			// ** check cannon joystick input
			horizontal = UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxisRaw("Horizontal");
			ui_text_joystick_raw.text = horizontal.ToString("F2");
			if (horizontal > 0.3f) {
				right_canon = 1;
				left_canon = 0;
				horizontal = 1.5f * (horizontal -0.3f);
			}else if (horizontal < -0.3f) { 
				left_canon = 1;
				right_canon = 0;
				horizontal = 1.5f * (horizontal +0.3f);
			} else {
				right_canon = 0;
				left_canon = 0;
				horizontal = 0;
			}

			//** check ship control joystick input
			vertical = UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxisRaw("Vertical");
			if (vertical > 0.3f) {
				up_canon = 1;
				down_canon = 0;
				vertical = 1.5f * (vertical -0.3f);
			}else if (vertical < -0.3f) { 
				down_canon = 1;
				up_canon = 0;
				vertical = 1.5f * (vertical +0.3f);
			} else {
				up_canon = 0;
				down_canon = 0;
				vertical = 0;
			}

			//** UI  Change
			if( (myship_houtou_status & 0x01) != 0){
				ui_lamp_gun_1.enabled = true;
			} else {
				ui_lamp_gun_1.enabled = false;
			}
			if( (myship_houtou_status & 0x02) != 0){
				ui_lamp_gun_2.enabled = true;
			} else {
				ui_lamp_gun_2.enabled = false;
			}
			if( (myship_houtou_status & 0x04) != 0){
				ui_lamp_gun_3.enabled = true;
			} else {
				ui_lamp_gun_3.enabled = false;
			}

			// ** CANON Firing check 
			if (myship_fire_trigger == 1 ) {
				myship_fire_trigger_timer=myship_fire_trigger_timer + Time.deltaTime;
				if (myship_fire_trigger_timer > 3f) {
					myship_fire_trigger = 0;
				}
			} else {
				myship_fire_trigger_timer = 0;
			}

			// Firing needs a trigger, a completed reload and at least one gun in the mask. The
			// sound plays at once, but the shot is counted only after 1.7 s of holding these
			// conditions, then the reload, error rate and delay reset.
			if( myship_fire_trigger == 1 && myship_fire_canon_reloadtime < 0){
				Debug.Log("Houtou_status");
				Debug.Log(myship_houtou_status);
				if (myship_houtou_status != 0) {
				if(fire_sound_enable == 1){
					sound_enemy_fire.PlayOneShot(sound_my_fire.clip);
					fire_sound_enable = 0;
				}	
	
					myship_fire_trigger_delaytime = myship_fire_trigger_delaytime - Time.deltaTime;
					if( myship_fire_trigger_delaytime < 0){
						myship_fire_trigger = 0;
						// all_fire_control is set to 6 at the shot and then counts down below,
						// giving other code a short window in which it is positive.
						all_fire_control = 6f;
						myship_fire_canon_reloadtime = 15f * houdan_loading_time_factor;
						canon_reloadsound_enable = 1;
						fire_sound_enable = 1;
						my_canon_error_rate = my_canon_error_rate_default;
						if (game_manager.gamegod_meichu_up == 1) {
							my_canon_error_rate = my_canon_error_rate_default / 3f;
						}
						my_fire_number++;
						myship_fire_trigger_delaytime = 1.7f;

					}	
				}
			}
			all_fire_control = all_fire_control - Time.deltaTime;

			// The reload sound plays once when 5.4 s remain; the LOADING image and text stay on
			// while the time is positive.
			myship_fire_canon_reloadtime = myship_fire_canon_reloadtime - Time.deltaTime;
				if(myship_fire_canon_reloadtime < 5.4f && canon_reloadsound_enable ==1){
					sound_houdan_loading.PlayOneShot(sound_houdan_loading.clip);	// **  Sound of Cannon reloaded
					canon_reloadsound_enable = 0;
				}
				if (myship_fire_canon_reloadtime > 0){
					ui_fire_status_image.enabled =true;
					ui_text_canonstatus.text = "LOADING";
				} else {
					ui_fire_status_image.enabled =false;
					ui_text_canonstatus.text = string.Empty;
			}

			// With the 2002 × factor clamp only a Yamato (factor 1) can exceed 2000 here; an Iowa
			// tops out at 1601.6.
			if( my_fire_distance > 2000){
				ui_text_canonstatus.text = "Range Over";
			}

			//**  Houdan status check
			my_fire_angle = my_fire_angle + (Time.deltaTime * 6f*horizontal); 
			my_fire_distance = my_fire_distance + (Time.deltaTime * 100f*vertical); 
			if (my_fire_distance > 2002f * houdan_initial_speed_factor){
				my_fire_distance = 2002f * houdan_initial_speed_factor;
			}
			if (my_fire_distance < 100){
				my_fire_distance = 100f;
			}

			// Degrees to radians; sin for x and cos for z puts angle 0 along +z.
			float  sight_angle = my_fire_angle*3.1415f/180;
			g_fire_target.transform.position = new Vector3(my_fire_distance*Mathf.Sin(sight_angle),0,my_fire_distance*Mathf.Cos(sight_angle))+ this.transform.position;
			fire_target_x = g_fire_target.transform.position.x;
			fire_target_z = g_fire_target.transform.position.z;

			//**  Range reading UI
			ui_range_reading.rectTransform.localPosition = new Vector2 (-306, -155+my_fire_distance*117/2000); 

			//**  Range Approximately Display
			float	my_fire_distance_disp = my_fire_distance*2f;

			if (my_fire_distance_disp < 4001f * houdan_initial_speed_factor ){
				ui_text_firelength.text = my_fire_distance_disp.ToString("F0");
				fire_range_over = 0;
				ui_text_firelength.color = Color.yellow;

			}else {
				ui_text_firelength.text = "Range Over";
				ui_text_firelength.color = Color.red;
				fire_range_over = 1;
				my_fire_distance = 2002f * houdan_initial_speed_factor;
			}

			//**  EnemyShip distance display
			enemy_distance = Vector3.Distance(this.transform.position,g_enemy_battleship.transform.position);
			float	enemy_distance_disp = enemy_distance*2f;
			ui_text_distance.text = enemy_distance_disp.ToString("F0");
			ui_text_distance.color = Color.yellow;  // Empty Clear


			//*** My Houdan Remain Check
			if (ship_HP > 0){
				myship_remain_houdan_num = houtou_1st_houdan_remain + houtou_2nd_houdan_remain + houtou_3rd_houdan_remain;
			} else {
				myship_remain_houdan_num = 0;
			}
		}


		//** Common strategy process  for level 2 of enemy control
		if(bonus_stage_game<3){
			// Easy AI without challenge mode: it slerps toward the waypoint with t = 0.02 ×
			// deltaTime, a very slow turn, and with a damaged rudder it circles at 3 degrees per
			// second.
			if( (game_manager.gamegod_my_level == 0) && (level2_challenge_mode != 1)  && (myship_identify == 0)){
				if (game_manager.gamegod_debug_debugmode == 1) {
					ui_text_myship_position.text = "old ";
				}
				if (Vector3.Distance (target_position, this.transform.position) > 0.1f) { 
					if ((ship_HP > 0) && (myship_identify == 0)) {
						if (ship_steering_factor == 1f) {
							transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (target_position - transform.position), Time.deltaTime * 1e-2f * 2);
						} else {
							transform.Rotate (new Vector3 (0f, 3.0f * Time.deltaTime, 0f));
							my_ladder_status_string = "Rudder Damaged " + "\n";
						}
						// A damaged screw sets speed straight to ship_screw_factor (0.1 after a
						// collision) instead of scaling the maximum.
						if (ship_screw_factor < 1f) {
							move_speed = ship_screw_factor;
							my_screw_status_string = "Screw Damaged " + "\n";
						}
						if (bonus_result_display_status == 1) {
							move_speed = 0;
						}
						transform.position = transform.position + transform.forward * Time.deltaTime * move_speed; 
						ui_text_enemyship_status.text = my_ladder_status_string + my_screw_status_string + myship_status_string;

					} 
				} 
			} else if ((game_manager.gamegod_my_level >= 1) || (level2_challenge_mode == 1)) {

				if (myship_identify == 0) {
					float my_ship_HP = g_my_battleship.GetComponent<ship_navigate> ().ship_HP;
					if (game_manager.gamegod_debug_debugmode == 1) {
						ui_text_myship_position.text = "new : lsm=" + level2_strategy_mode.ToString () + "  lfm=" + level2_fight_mode.ToString () + " op: " + level2_fight_mode_option.ToString () +
					"\ne: " + game_manager.gamegod_enemyship_select.ToString () + " level=" + game_manager.gamegod_my_level.ToString ()
					+ " t=" + level2_steering_time.ToString ("F0") + " \n c-angle=" + level2_steering_target_angle_core.ToString ("F0") + " angle=" + level2_steering_target_relative_angle.ToString ("F0") + " spd=" + level2_speed_target.ToString ("F2");
					}else {
						ui_text_myship_position.text = string.Empty;
					}
					level2_steering_time = level2_steering_time - Time.deltaTime;
					level2_steering_target_angle_max = 10f;
					if (level2_steering_time < 0) {
						//**  Move to new direction and new speed
						level2_strategy_timemode = 0;
						// After 90 s the AI turns aggressive unless it leads in HP; after 180 s it
						// closes in unless ahead. Example at 200 s: AI 80 HP against the player's
						// 40 gives 80 > 70, so it goes back to mode 0.
						if (level2_strategy_time > (60f * 1.5f)) {
							level2_strategy_timemode = 1;
							if (ship_HP > my_ship_HP) {
								level2_strategy_timemode = 0;
							}
						}
						if (level2_strategy_time > (60f * 3f)) {
							level2_strategy_timemode = 2;
							if (ship_HP > my_ship_HP) {
								level2_strategy_timemode = 1;
							}
							if (ship_HP > my_ship_HP + 30f) {
								level2_strategy_timemode = 0;
							}
						}
					
						// Next decision after up to 10 s plus distance / 100; at 1500 units that
						// is 15 s more.
						level2_speed_target = 1;
						level2_steering_time = level2_steering_time_max * Random.value;
						level2_steering_time = level2_steering_time + Vector3.Distance (g_my_battleship.transform.position, transform.position) / 100f;
						level2_anglechange_ena = 1;
						Debug.Log (level2_steering_time.ToString ());
						// Mode 0 keeps its distance: inside 1700 × f it turns nearly away (±170°);
						// 1800–1900 it runs across at -70/-100 and may stop; beyond 1900 it closes
						// at -10/-50; 1700–1800 it uses -105/-75 with a possible slowdown.
						if (level2_strategy_timemode == 0) {
							level2_fight_mode = 0; // to far
							if (Vector3.Distance (g_my_battleship.transform.position, transform.position) <
						(1700 * houdan_initial_speed_factor)) {
								level2_fight_mode_option = 1;
								level2_speed_target = 1;
								if (level2_steering_target_angle_core == 170f) {
									level2_steering_target_angle_core = -170f;
								} else {
									level2_steering_target_angle_core = 170f;
								}
							} else if (Vector3.Distance (g_my_battleship.transform.position, transform.position) >
						(1800 * houdan_initial_speed_factor) && Vector3.Distance (g_my_battleship.transform.position, transform.position) <=
						(1900 * houdan_initial_speed_factor)) {
								level2_fight_mode_option = 2;
								level2_steering_time = 5f;
							
								if (level2_steering_target_angle_core == -70f) {
									level2_steering_target_angle_core = -100f;
								} else {
									level2_steering_target_angle_core = -70f;
								}
								level2_speed_target = 1;
								if (Random.value < 0.3f) {
									level2_speed_target = 0f;
								}
							} else if (Vector3.Distance (g_my_battleship.transform.position, transform.position) >
						(1900 * houdan_initial_speed_factor)) {
								level2_fight_mode_option = 3;
								level2_speed_target = 1;
								if (level2_steering_target_angle_core == -10f) {
									level2_steering_target_angle_core = -50f;
								} else {
									level2_steering_target_angle_core = -10f;
								}
							} else {
								level2_fight_mode_option = 4;
								level2_steering_time = 5f + 5f * Random.value;
								level2_speed_target = 1;
								if (Random.value < 0.3f) {
									level2_speed_target = 0.1f;
								}
								if (level2_steering_target_angle_core == -105f) {
									level2_steering_target_angle_core = -75f;
								} else {
									level2_steering_target_angle_core = -105f;
								}
							}
						}
						// Mode 2 closes in: beyond 1500 it heads almost straight in (±25°), then
						// turns more across the bearing as range falls, and inside 200 it turns to
						// -160/-140, nearly away.
						if (level2_strategy_timemode == 2) {
							level2_fight_mode = 1; // close
							if (Vector3.Distance (g_my_battleship.transform.position, transform.position) >
						1500f) {
								level2_fight_mode_option = 1;
								level2_speed_target = 1f;
								if (level2_steering_target_angle_core == 25f) {
									level2_steering_target_angle_core = -25f;
								} else {
									level2_steering_target_angle_core = 25f;
								}
							} else if (Vector3.Distance (g_my_battleship.transform.position, transform.position) >
						700f) {
								level2_fight_mode_option = 2;
								level2_steering_time = 5f + 5 * Random.value;
								if (Random.value < 0.2f) {
									level2_speed_target = 0.2f;
								}
								if (level2_steering_target_angle_core == -60f) {
									level2_steering_target_angle_core = -40f;
								} else {
									level2_steering_target_angle_core = -60f;
								}
							} else if (Vector3.Distance (g_my_battleship.transform.position, transform.position) >
						400f) {
								level2_fight_mode_option = 3;
								level2_steering_time = 5f + 5f * Random.value;
								if (Random.value < 0.1f) {
									level2_speed_target = 0.2f;
								}
								if (level2_steering_target_angle_core == -80f) {
									level2_steering_target_angle_core = -50f;
								} else {
									level2_steering_target_angle_core = -80f;
								}
							} else if (Vector3.Distance (g_my_battleship.transform.position, transform.position) >
						200f) {
								level2_fight_mode_option = 4;
								level2_speed_target = 1f;
								if (level2_steering_target_angle_core == -80f) {
									level2_steering_target_angle_core = -90f;
								} else {
									level2_steering_target_angle_core = -80f;
								}
							} else {
								level2_speed_target = 1f;
								if (level2_steering_target_angle_core == -160f) {
									level2_steering_target_angle_core = -140f;
								} else {
									level2_steering_target_angle_core = -160f;
								}
							}
						}
						// Mode 1 uses the scaled bands 1800, 1400 and 1000 × f: ±45° far out,
						// -65/-90 with possible stops, 80/90, and 160/140 when close.
						if (level2_strategy_timemode == 1) {
							level2_fight_mode = 2; // close
							if (Vector3.Distance (g_my_battleship.transform.position, transform.position) >
						(1800 * houdan_initial_speed_factor)) {
								level2_fight_mode_option = 1;
								level2_speed_target = 1f;
								if (level2_steering_target_angle_core == 45f) {
									level2_steering_target_angle_core = -45f;
								} else {
									level2_steering_target_angle_core = 45f;
								}
							} else if (Vector3.Distance (g_my_battleship.transform.position, transform.position) >
						(1400 * houdan_initial_speed_factor)) {
								level2_fight_mode_option = 2;
								level2_steering_time = 8f;
								level2_speed_target = 1f;
								if (Random.value < 0.3f) {
									level2_speed_target = 0f;
								}
								if (level2_steering_target_angle_core == -65f) {
									level2_steering_target_angle_core = -90f;
								} else {
									level2_steering_target_angle_core = -65f;
								}
							} else if (Vector3.Distance (g_my_battleship.transform.position, transform.position) >
						(1000 * houdan_initial_speed_factor)) {
								level2_fight_mode_option = 3;
								level2_steering_time = 5f;
								level2_speed_target = 1f;
								if (Random.value < 0.3f) {
									level2_speed_target = 0f;
								}
								if (level2_steering_target_angle_core == 80f) {
									level2_steering_target_angle_core = 90f;
								} else {
									level2_steering_target_angle_core = 80f;
								}
							} else {
								level2_fight_mode_option = 4;
								level2_speed_target = 1f;
								if (level2_steering_target_angle_core == 160f) {
									level2_steering_target_angle_core = 140f;
								} else {
									level2_steering_target_angle_core = 160f;
								}
							}
						}
						// Relative heading = core × direction ± up to 5° of jitter. It is added to
						// the bearing to the player and wrapped: heading 350 with target 10 gives
						// 10 − 350 = -340, so 360 is added to make 370 and the ship turns to
						// starboard.
						level2_steering_target_relative_angle = level2_steering_target_angle_core * level2_strategy_direction + level2_steering_target_angle_max * (Random.value - 0.5f);
						level2_steering_target_angle = Quaternion.LookRotation (g_my_battleship.transform.position - transform.position).eulerAngles.y 
				+ level2_steering_target_relative_angle;
						if (level2_steering_target_angle - transform.rotation.eulerAngles.y > 180) {
							level2_steering_target_angle = level2_steering_target_angle - 360f;
						}
						if (level2_steering_target_angle - transform.rotation.eulerAngles.y < -180) {
							level2_steering_target_angle = level2_steering_target_angle + 360f;
						}

						Debug.Log ("*** Rotation Angle Change ***");
						Debug.Log (level2_steering_target_angle);
						Debug.Log (transform.rotation.eulerAngles.y);
					}
					//** Control Angle for designate value
					if (transform.rotation.eulerAngles.y < level2_steering_target_angle && level2_anglechange_ena == 1) {
						if (myship_steering_angle < 1) {
							myship_steering_angle = myship_steering_angle + 0.2f * myship_steering_factor * Time.deltaTime;
						}
						if (transform.rotation.eulerAngles.y > level2_steering_target_angle - 3) {
							level2_anglechange_ena = 0;
							myship_steering_angle = 0;
						}
					} else if (transform.rotation.eulerAngles.y > level2_steering_target_angle && level2_anglechange_ena == 1) {
						if (myship_steering_angle > -1) {
							myship_steering_angle = myship_steering_angle - 0.2f * myship_steering_factor * Time.deltaTime;
						}
						if (transform.rotation.eulerAngles.y < level2_steering_target_angle + 3) {
							level2_anglechange_ena = 0;
							myship_steering_angle = 0;
						}
					}
					//** Control Speed for providing value
					if (move_speed < level2_speed_target * move_speed_max) {
						move_speed = move_speed + level2_speed_delta_max * Time.deltaTime;
						if (move_speed > move_speed_max) {
							move_speed = move_speed_max;
						}
					} else {
						move_speed = move_speed - level2_speed_delta_max * Time.deltaTime;
						if (move_speed <= 0) {
							move_speed = 0;
						}
					}
					// A damaged rudder fixes the steering at 1.5, a constant turn of 4.5 degrees
					// per second.
					if (ship_steering_factor < 1) {
						myship_steering_angle = 1.5f;
						my_ladder_status_string = "Rudder Damaged " + "\n";
					}
					if (ship_screw_factor < 1) {
						move_speed = ship_screw_factor;
						my_screw_status_string = "Screw Damaged " + "\n";
					}
					if (bonus_result_display_status == 1) {
						move_speed = 0;
					}
				
					//** AI Control Object Processing
					transform.Rotate (new Vector3 (0f, 3f * myship_steering_angle * Time.deltaTime, 0f));
					transform.position = transform.position + transform.forward * Time.deltaTime * move_speed;
				
					ui_text_enemyship_status.text = my_ladder_status_string + my_screw_status_string + myship_status_string;
					// Enemy status text is hidden in the map view.
					if (camera_position_y < -50f) {
						ui_text_enemyship_status.text = string.Empty;
					}
				}
			}
		} else if( (myship_identify == 0 ) && (bonus_stage_game > 9)) {
			transform.position = enemyship_position_for_bonus_stage;
		}
			

		if ((game_manager.gamegod_bonus_stage > 9) ) {
			ui_text_enemyship_status.text = string.Empty;
		}

		//** JoyStick for myship
		if ((myship_identify == 1 ) && (ship_HP > 0) ){
			float horizontal_angle = UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxisRaw("Horizontal2");
			float vertical_speed = UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxisRaw("Vertical2");
			myship_steering_angle += 0.2f * horizontal_angle * myship_steering_factor * Time.deltaTime;
			if(myship_steering_angle > 1f){
				myship_steering_angle = 1f;
			}
			if(myship_steering_angle < -1f){
				myship_steering_angle = -1f;
			}
			//** GAME OUT OF AREA CONTROL
			if(g_mygame_manager.GetComponent<GameMaster> ().out_of_area == 1){
				my_fire_range_status_string = "OUT OF BATTLE AREA " + "\n"; 
				myship_steering_angle = 1f;
			} else {
				my_fire_range_status_string = "\n"; 
			}
			// A damaged rudder replaces the steering with -ship_screw_factor, so after a collision
			// the ship drifts to port at 0.3 degrees per second.
			if (ship_steering_factor < 1) {
				myship_steering_angle = -1f * ship_screw_factor;
				my_ladder_status_string = "Rudder Damaged " + "\n";
			}
			// Speed is clamped to 0..max × screw factor; a Yamato with a 0.1 screw can do at most
			// 0.8.
			myship_forward_speed += vertical_speed * Time.deltaTime;
			if(myship_forward_speed < 0f){
				myship_forward_speed = 0f;
			}
			if (myship_forward_speed > move_speed_max * ship_screw_factor){
				myship_forward_speed = move_speed_max * ship_screw_factor;
			}
			transform.Rotate (new Vector3 (0f, 3f*myship_steering_angle*Time.deltaTime, 0f));
			transform.position = transform.position + transform.forward * Time.deltaTime * myship_forward_speed ;
			if (ship_screw_factor < 1) {
				my_screw_status_string = "Screw Damaged " + "\n";
			}
			move_speed = myship_forward_speed;
			ui_text_myship_status.text = my_ladder_status_string + my_screw_status_string + myship_status_string+ my_fire_range_status_string;
			// The steering needle moves up to 60 px either side of x = 329.
			ui_steering_reading.rectTransform.localPosition = new Vector3 (329f + myship_steering_angle * 60f, -152, 0);

			// ** speed control
			ui_drive_bar.rectTransform.localScale = new Vector3 (0.08f,0.01f+myship_forward_speed*0.117f,1);

			// ** ASTERN Control is not implemented
			float	ship_speed_factor = 1f;
			if (gamegod_myship_select_copy == 0){
				ship_speed_factor = 0.8f;
			}
			if (myship_forward_speed > (9.5f*ship_speed_factor)){
				ship_speed_position = 3;
				if(pre_ship_speed_position!=ship_speed_position){
					ui_lamp_front_1.enabled = true;
					ui_lamp_front_2.enabled = true;
					ui_lamp_front_3.enabled = true;
					sound_full_speed.PlayOneShot(sound_full_speed.clip);			// **  Sound of full
					pre_ship_speed_position = ship_speed_position;
				}
			} else if (myship_forward_speed > (4.9f*ship_speed_factor))
			{
				ship_speed_position = 2;
				if(pre_ship_speed_position!=ship_speed_position){
					ui_lamp_front_1.enabled = true;
					ui_lamp_front_2.enabled = true;
					ui_lamp_front_3.enabled = false;
					sound_half_speed.PlayOneShot(sound_half_speed.clip);			// **  Sound of Half
					pre_ship_speed_position = ship_speed_position;
				}
			} 
			else if (myship_forward_speed > (0.5f*ship_speed_factor))
			{
				ship_speed_position = 1;
				if(pre_ship_speed_position!=ship_speed_position){
					ui_lamp_front_1.enabled = true;
					ui_lamp_front_2.enabled = false;
					ui_lamp_front_3.enabled = false;
					pre_ship_speed_position = ship_speed_position;
				}
			}
			else
			{
				ship_speed_position = 0;
				if(pre_ship_speed_position!=ship_speed_position){
					ui_lamp_front_1.enabled = false;
					ui_lamp_front_2.enabled = false;
					ui_lamp_front_3.enabled = false;
					sound_stop.PlayOneShot(sound_stop.clip);			// **  Sound of Stop
					pre_ship_speed_position = ship_speed_position;
				}
			}
//***************************	

			if(myship_steering_angle>0.8f){
				ship_steering_position = 2;
				if(pre_ship_steering_position!=ship_steering_position){
					ui_lamp_left_1.enabled = false;
					ui_lamp_left_2.enabled = false;
					ui_lamp_right_1.enabled = true;
					ui_lamp_right_2.enabled = true;
					pre_ship_steering_position = ship_steering_position;
				}
			}else if(myship_steering_angle>0.1f){
				ship_steering_position = 1;
				if(pre_ship_steering_position!=ship_steering_position){
					ui_lamp_left_1.enabled = false;
					ui_lamp_left_2.enabled = false;
					ui_lamp_right_1.enabled = true;
					ui_lamp_right_2.enabled = false;
					sound_starboard.PlayOneShot(sound_starboard.clip);		// **  Sound of starboard
					pre_ship_steering_position = ship_steering_position;
				}
			}else if(myship_steering_angle>-0.1f){
				ship_steering_position = 0;
				if(pre_ship_steering_position!=ship_steering_position){
					ui_lamp_left_1.enabled = false;
					ui_lamp_left_2.enabled = false;
					ui_lamp_right_1.enabled = false;
					ui_lamp_right_2.enabled = false;
					sound_steady.PlayOneShot(sound_steady.clip);			// **  Sound of Steady
					pre_ship_steering_position = ship_steering_position;
				}
			}else if(myship_steering_angle>-0.8f){
				ship_steering_position = -1;
				if(pre_ship_steering_position!=ship_steering_position){
					ui_lamp_left_1.enabled = false;
					ui_lamp_left_2.enabled = true;
					ui_lamp_right_1.enabled = false;
					ui_lamp_right_2.enabled = false;
					sound_port.PlayOneShot(sound_port.clip);			// **  Sound of Port
					pre_ship_steering_position = ship_steering_position;
				}
			} else {
				ship_steering_position = -2;
				if(pre_ship_steering_position!=ship_steering_position){
					ui_lamp_left_1.enabled = true;
					ui_lamp_left_2.enabled = true;
					ui_lamp_right_1.enabled = false;
					ui_lamp_right_2.enabled = false;
					pre_ship_steering_position = ship_steering_position;
				}
			}
			//**  radar UI display
			ui_HUD_circle1.rectTransform.localRotation = Quaternion.Euler (0, 0, transform.eulerAngles.y);
			ui_HUD_circle2.rectTransform.localRotation = Quaternion.Euler (0, 0, my_fire_angle);
			float	circle_scale = 3.6f - my_fire_distance/2000f;
			ui_HUD_circle2.rectTransform.localScale = new Vector3 (circle_scale, circle_scale, circle_scale);

			float map_x = transform.position.x*2f;
			float map_z = transform.position.z*2f;

			// The radar uses doubled world coordinates for both ships, divided by rader_screen_gain
			// and offset to the radar centre.
			if (bonus_stage_game<9) {
				ui_map_myship.rectTransform.localPosition = new Vector2(map_x / rader_screen_gain + rader_screen_zero_x, map_z / rader_screen_gain + rader_screen_zero_y);
				ui_map_myship.rectTransform.localRotation = Quaternion.Euler (0, 0, -transform.eulerAngles.y);
				map_x = g_enemy_battleship.transform.position.x*2f;
				map_z = g_enemy_battleship.transform.position.z*2f;
				ui_map_enemyship.rectTransform.localPosition = new Vector2(map_x / rader_screen_gain + rader_screen_zero_x, map_z / rader_screen_gain + rader_screen_zero_y);
				ui_map_enemyship.rectTransform.localRotation = Quaternion.Euler (0, 0, -g_enemy_battleship.transform.eulerAngles.y);
			} else {
				ui_map_myship.enabled = false;
				ui_map_enemyship.enabled = false;
			}

		}
		//*** Common Part to My Ship Control
		//*** Object for LAMP Control  ******

		//**  Common Object impact part
		if ( Vector3.Distance(transform.position , target_position) < 100 || (target_change_trigger == 1 && myship_identify == 1)) { 
				target_change_trigger = 0;
				if(target_change_trigger_direction==0){
					// ** target is removed from fire area
					target_x = 2.0f*( 0.5f - Random.value )*battle_field_x_max;
					target_z = 2.0f*( 0.5f - Random.value )*battle_field_z;
					target_position = new Vector3 (target_x, 0, target_z);
					ui_lamp_left_1.enabled = false;
					ui_lamp_left_2.enabled = false;
					ui_lamp_right_1.enabled = true;
					ui_lamp_right_2.enabled = true;
					ui_lamp_front_1.enabled = false;
					ui_lamp_front_2.enabled = false;
					ui_lamp_front_3.enabled = false;
				}else {
					// Steering commands step myship_steering within ±2 and speed commands step
					// myship_accel within 1..3, each with matching lamps and voice.
					if (target_change_trigger_direction == 1){
						myship_steering = myship_steering + 1;
						if (myship_steering > 2) {
							myship_steering = 2;
						}
					}else if (target_change_trigger_direction == 2){
						myship_steering = myship_steering - 1;
						if (myship_steering < -2) {
							myship_steering = -2;
						}
					}
					if ((target_change_trigger_direction == 1) || (target_change_trigger_direction ==  2)) {
						if (myship_steering == 2) {
							ui_lamp_left_1.enabled = false;
							ui_lamp_left_2.enabled = false;
							ui_lamp_right_1.enabled = true;
							ui_lamp_right_2.enabled = true;
							sound_starboard.PlayOneShot(sound_starboard.clip);			// **  Sound of starboard
						}else if (myship_steering == 1){
							ui_lamp_left_1.enabled = false;
							ui_lamp_left_2.enabled = false;
							ui_lamp_right_1.enabled = true;
							ui_lamp_right_2.enabled = false;
							sound_starboard.PlayOneShot(sound_starboard.clip);			// **  Sound of starboard
						}else if (myship_steering == 0){
							ui_lamp_left_1.enabled = false;
							ui_lamp_left_2.enabled = false;
							ui_lamp_right_1.enabled = false;
							ui_lamp_right_2.enabled = false;	
							sound_steady.PlayOneShot(sound_steady.clip);				// **  Sound of Steady
						}else if (myship_steering == -1){
							ui_lamp_left_1.enabled = false;
							ui_lamp_left_2.enabled = true;
							ui_lamp_right_1.enabled = false;
							ui_lamp_right_2.enabled = false;							
							sound_port.PlayOneShot(sound_port.clip);					// **  Sound of Port
						} else if (myship_steering == -2){
							ui_lamp_left_1.enabled = true;
							ui_lamp_left_2.enabled = true;
							ui_lamp_right_1.enabled = false;
							ui_lamp_right_2.enabled = false;
							sound_port.PlayOneShot(sound_port.clip);					// **  Sound of Port
						}
					}
					if (target_change_trigger_direction == 3 ){
						myship_accel = myship_accel + 1;
						if (myship_accel > 3) {
							myship_accel = 3;
						}
					}else if (target_change_trigger_direction == 4){
						myship_accel = myship_accel - 1;
						if (myship_accel < 1) {
							myship_accel = 1;
						}
					}
					if ((target_change_trigger_direction == 3) || (target_change_trigger_direction ==  4)) {
						if (myship_accel == 1) {
							ui_lamp_front_1.enabled = true;
							ui_lamp_front_2.enabled = false;
							ui_lamp_front_3.enabled = false;
							sound_stop.PlayOneShot(sound_stop.clip);					// **  Sound of Stop
						} else if (myship_accel == 2){
							ui_lamp_front_1.enabled = true;
							ui_lamp_front_2.enabled = true;
							ui_lamp_front_3.enabled = false;
							sound_half_speed.PlayOneShot(sound_half_speed.clip);		// **  Sound of Half
						} else if (myship_accel == 3) {
							ui_lamp_front_1.enabled = true;
							ui_lamp_front_2.enabled = true;
							ui_lamp_front_3.enabled = true;
							sound_full_speed.PlayOneShot(sound_full_speed.clip);		// **  Sound of full
						}
					}


					// Starboard and port commands put the waypoint 500 units off at heading ±150°:
					// heading 0 with +150 gives sin = 0.5 and cos ≈ -0.866, so x + 250 and z −
					// 433.
					if (target_change_trigger_direction == 1){
						target_x = 500f * Mathf.Sin((transform.eulerAngles.y+150) * 3.1415f / 180f)+transform.position.x;
						target_z = 500f * Mathf.Cos((transform.eulerAngles.y+150) * 3.1415f / 180f)+transform.position.z;
					} else if (target_change_trigger_direction == 2) {
						target_x = 500f * Mathf.Sin((transform.eulerAngles.y-150) * 3.1415f / 180f)+transform.position.x;
						target_z = 500f * Mathf.Cos((transform.eulerAngles.y-150) * 3.1415f / 180f)+transform.position.z;
					} else {
						target_x = 500f * Mathf.Sin(transform.eulerAngles.y * 3.1415f / 180f)+transform.position.x;
						target_z = 500f * Mathf.Cos(transform.eulerAngles.y * 3.1415f / 180f)+transform.position.z;
					}
					target_position = new Vector3 (target_x, 0, target_z);
					target_change_trigger_direction = 0;
				}
			}

		// Needs every clamped carrier HP to be exactly 0; the win text and gong appear at once and
		// the game ends after 10 more seconds.
		if ((game_manager.gamegod_bonus_stage > 9)  && (carrier_hp_sum_final == 0f) && (myship_identify == 1)) {
			if (game_manager.gamegod_bonus_stage < 15) {
				ui_text_enemyship_sunk.text = "All Enemy Carriers Sunk!!";
			} else {
				ui_text_enemyship_sunk.text = "All Enemy Ships Sunk!!";
			}
			zero_carriers_hp_timer = zero_carriers_hp_timer + Time.deltaTime;
			if (zero_carriers_hp_timer > 10) {
				gameend_request = 1;
			}
			if (sunk_sound_oneshot_ena == 1) {
				sound_gong_you_win.PlayOneShot (sound_gong_you_win.clip);			// **  Sound of timeout
				sunk_sound_oneshot_ena = 0;
			}
		} else if ((game_manager.gamegod_bonus_stage > 9 ) && (carrier_hp_sum_final != 0) && (myship_identify == 1)) {
			ui_text_enemyship_sunk.text = string.Empty;
			zero_carriers_hp_timer = 0;
		}
		// Sinking: rolls toward straight up with a slerp step of Time.time × 5e-6 (growing with
		// play time), sinks 0.1 units per second and locks out firing.
		if(ship_HP <= 0){
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(new Vector3(0f,10000f,0f)), Time.time * 0.000005f);
			transform.position = transform.position - new Vector3(0f, 0.1f*Time.deltaTime, 0f);
			all_fire_control = -1000;
			//** disable external command for Cannon Firing
			zero_HP_timer = zero_HP_timer + Time.deltaTime;
			if (camera_position_y < -50f) {
				ui_text_myship_sunk.text = string.Empty;
				ui_text_enemyship_sunk.text = string.Empty;
			} else if (myship_identify == 1) {
				ui_text_myship_sunk.text = "Your Ship Sunk!!";
				if (sunk_sound_oneshot_ena == 1) {
					sound_gong_you_lose.PlayOneShot (sound_gong_you_lose.clip);			// **  Sound of timeout
					sunk_sound_oneshot_ena = 0;
				}
			} else {
				ui_text_enemyship_sunk.text = "Opponent Ship Sunk!!";
				if (sunk_sound_oneshot_ena == 1) {
					sound_gong_you_win.PlayOneShot (sound_gong_you_win.clip);			// **  Sound of timeout
					sunk_sound_oneshot_ena = 0;
				}
			}
			// The game ends 100 s after sinking.
			if( zero_HP_timer > 100){
				gameend_request = 1;
			}
			myship_fire_trigger = 0;
			// One-time sink effects: final explosion at the stern, critical smoke removed, and the
			// exit button shown.
			if(ship_sink_once_ena == 1){
				g_final_explosion = (GameObject)GameObject.Instantiate(prefab_final_explosion, new Vector3(0,0,0), Quaternion.Euler(new Vector3(0,0,0)) );
				g_final_explosion.transform.parent = this.transform;
				g_final_explosion.transform.localPosition = new Vector3(0,5,-10);
				g_final_explosion.transform.localRotation = Quaternion.Euler(new Vector3(0,0,0));
				ship_sink_once_ena = 0;
				if(g_critical_smoke != null){		// * Critical Smoke cannot be seen at the same time wiht Fire
					Destroy(g_critical_smoke);
				}
				ui_button_exitscene.gameObject.SetActive(true);

			}
			move_speed = 0;
//******* Common Code for Collion
		} else { 
			zero_HP_timer = 0;
			// Stages 10–14 probe the terrain 60 units ahead of the bow; the offsets 2117 and 1455
			// turn world x and z into the terrain's normalized 0..1 coordinates, and heights more
			// than 51 units up count as land.
			if ((bonus_stage_game > 9) && (bonus_stage_game < 15)) {
				bonus_stage_game_collision = 0;
				float probe_x = (transform.position + (transform.forward * 60f)).x;
				float probe_z = (transform.position + (transform.forward * 60f)).z;
				float land_height = Terrain.activeTerrain.terrainData.GetInterpolatedHeight((probe_x + 2117f) / Terrain.activeTerrain.terrainData.size.x, (probe_z + 1455f) / Terrain.activeTerrain.terrainData.size.z) - 50f;
				if (land_height > 1f) {
					bonus_stage_game_collision = 1;
				}
			}
			// A received collision, or land ahead, is taken at most once: screw set to 0.1 and HP
			// cut by 50 plus up to 150, so a 100 HP ship keeps at most 50.
			if ((collision_receive == 1) || (bonus_stage_game_collision == 1)) { // "Collishon Receive" is sent by another colision detect
				if (collision_receive_ena == 1) {
					collision_receive_ena = 0;
					ship_screw_factor = 0.1f;	// It means rudder and screw twisted.
					ship_HP = ship_HP - 150 * Random.value;// Hp a little reduce.
					ship_HP = ship_HP - 50;// BIG Hp ruduce
					Debug.Log ("Big_Collision_Receive and new ship_HP = " + ship_HP.ToString("F1"));
					if (ship_HP > 0) {
						sound_big_explosion.PlayOneShot (sound_big_explosion.clip);			// **  Sound of timeout
						g_final_explosion = (GameObject)GameObject.Instantiate (prefab_final_explosion, new Vector3 (0, 0, 0), Quaternion.Euler (new Vector3 (0, 0, 0)));
						g_final_explosion.transform.parent = this.transform;
						g_final_explosion.transform.localPosition = new Vector3 (0, 5, 40);
						g_final_explosion.transform.localRotation = Quaternion.Euler (new Vector3 (0, 0, 0));
					} else {
						sound_big_explosion.PlayOneShot (sound_big_explosion.clip);			// **  Sound of timeout
						ship_HP = 0;
					}
				}
			}
		}

    //************  COMMON  
		float ship_HP_indicator = ship_HP;
			if (ship_HP_indicator < 0) {
				ship_HP_indicator = 0;
		}


		string str_disp;
		// In bonus stages the player's HUD also lists the six clamped carrier HPs in scene order.
		if(myship_identify == 1){
			str_disp = my_ship_text + ship_HP_indicator.ToString("F0");
			if (game_manager.gamegod_bonus_stage > 9) {
				ui_text_enemy_carrier_hp.text = "Carriers HP: " + 
					carrier_hp_copy0.ToString ("F0") + "/" +
					carrier_hp_copy1.ToString ("F0") + "/" +
					carrier_hp_copy2.ToString ("F0") + "/" +
					carrier_hp_copy3.ToString ("F0") + "/" +
					carrier_hp_copy4.ToString ("F0") + "/" +
					carrier_hp_copy5.ToString ("F0");
			} else {

			}
		} else {
			if (game_manager.gamegod_bonus_stage < 9) {
				str_disp = enemy_ship_text + ship_HP_indicator.ToString("F0");
			} else {
				str_disp = string.Empty;
			}
		}
		ui_text_HP.text = str_disp;		
		ui_text_HP.color = Color.yellow;

		// On timeout the gong plays once, bonus stages end immediately, and both firing and
		// movement stop every frame.
		if(gametime_over==1){
			if( (myship_identify == 1) && (sunk_sound_oneshot_ena == 1)) {
				sunk_sound_oneshot_ena = 0;
				sound_gong_timeout.PlayOneShot(sound_gong_timeout.clip);			// **  Sound of timeout
			}
			if ( (game_manager.gamegod_bonus_stage > 9) && (myship_identify == 1) ) {
				gameend_request = 1;
			}
			all_fire_control = -1000;  	// ** disable external command for Cannon Firing
			myship_fire_trigger = 0;
			move_speed = 0;
		}

		// *** Bonus Stage result calculation only in Myship controller
		if ((gameend_request == 1) && ( game_manager.gamegod_bonus_stage > 9 ) && ( bonus_calc_enable == 1)) {
		
			bonus_calc_enable = 0;
			ui_panel_bonus_result_display.transform.localPosition = new Vector3(0,0,0);
			bonus_result_display_status = 1;

			string str_disp2;
			// Each carrier counts as sunk at 0 HP, undamaged above 85, otherwise heavily damaged.
			int number_sunk = 0;
			int number_big_damage = 0;
			int number_no_damage = 0;

			if (carrier_hp_copy0 <= 0f) {
				number_sunk = number_sunk+1;
				carrier_hp_copy0 = 0;
			} else if (carrier_hp_copy0 > 85f) {
				number_no_damage = number_no_damage + 1;
			} else {
				number_big_damage = number_big_damage+1;
			}
			if (carrier_hp_copy1 <= 0f) {
				number_sunk = number_sunk+1;
				carrier_hp_copy1 = 0;
			} else if (carrier_hp_copy1 > 85f) {
				number_no_damage = number_no_damage + 1;
			} else {
				number_big_damage = number_big_damage+1;
			}
			if (carrier_hp_copy2 <= 0f) {
				number_sunk = number_sunk+1;
				carrier_hp_copy2 = 0;
			} else if (carrier_hp_copy2 > 85f) {
				number_no_damage = number_no_damage + 1;
			} else {
				number_big_damage = number_big_damage+1;
			}
			if (carrier_hp_copy3 <= 0f) {
				number_sunk = number_sunk+1;
				carrier_hp_copy3 = 0;
			} else if (carrier_hp_copy3 > 85f) {
				number_no_damage = number_no_damage + 1;
			} else {
				number_big_damage = number_big_damage+1;
			}
			if (carrier_hp_copy4 <= 0f) {
				number_sunk = number_sunk+1;
				carrier_hp_copy4 = 0;
			} else if (carrier_hp_copy4 > 85f) {
				number_no_damage = number_no_damage + 1;
			} else {
				number_big_damage = number_big_damage+1;
			}
			if (carrier_hp_copy5 <= 0f) {
				number_sunk = number_sunk+1;
				carrier_hp_copy5 = 0;
			} else if (carrier_hp_copy5 > 85f) {
				number_no_damage = number_no_damage + 1;
			} else {
				number_big_damage = number_big_damage+1;
			}
	
		//  ** bonus stage 1,2 and 3 are common result detail display
			if ((game_manager.gamegod_bonus_stage > 9) && (game_manager.gamegod_bonus_stage < 15)) {
				if (game_manager.gamegod_systemlanguage == 0) {
					if ((ship_HP > 0) && (number_sunk == 6)) {
						battle_result_text = "YOUR PERFECT VICTORY!!";
						game_manager.gamegod_bonus_lastgame_result = 2;
					} else if ((ship_HP > 0) && (number_sunk > 3)) {
						battle_result_text = "YOU WON THIS BATTLE!!";
						game_manager.gamegod_bonus_lastgame_result = 1;
					} else if (ship_HP <= 0) {
						battle_result_text = "YOU LOSE THIS BATTLE!!";
						game_manager.gamegod_bonus_lastgame_result = -1;
					} else {
						battle_result_text = "THIS OPERATION WAS FAILED.";
						game_manager.gamegod_bonus_lastgame_result = 0;
					}
				} else {
					if ((ship_HP > 0) && (number_sunk == 6)) {
						battle_result_text = "あなたの完全勝利です!!";
						game_manager.gamegod_bonus_lastgame_result = 2;
					} else if ((ship_HP > 0) && (number_sunk > 3)) {
						battle_result_text = "あなたは勝利しました!!";
						game_manager.gamegod_bonus_lastgame_result = 1;
					} else if (ship_HP <= 0) {
						battle_result_text = "あなたは失敗しました!!";
						game_manager.gamegod_bonus_lastgame_result = -1;
					} else {
						battle_result_text = "この作戦は失敗しました";
						game_manager.gamegod_bonus_lastgame_result = 0;
					}
				}
			} else if (game_manager.gamegod_bonus_stage > 29) {
				if (game_manager.gamegod_systemlanguage == 0) {
					if ((ship_HP > 0) && (number_sunk == 6)) {
						battle_result_text = "YOUR PERFECT VICTORY!!";
						game_manager.gamegod_bonus2_lastgame_result = 2;
					} else if ((ship_HP > 0) && (number_sunk > 3)) {
						battle_result_text = "YOU WON THIS BATTLE!!";
						game_manager.gamegod_bonus2_lastgame_result = 1;
					} else if (ship_HP <= 0) {
						battle_result_text = "YOU LOSE THIS BATTLE!!";
						game_manager.gamegod_bonus2_lastgame_result = -1;
					} else {
						battle_result_text = "THIS OPERATION WAS FAILED.";
						game_manager.gamegod_bonus2_lastgame_result = 0;
					}
				} else {
					if ((ship_HP > 0) && (number_sunk == 6)) {
						battle_result_text = "あなたの完全勝利です!!";
						game_manager.gamegod_bonus2_lastgame_result = 2;
					} else if ((ship_HP > 0) && (number_sunk > 3)) {
						battle_result_text = "あなたは勝利しました!!";
						game_manager.gamegod_bonus2_lastgame_result = 1;
					} else if (ship_HP <= 0) {
						battle_result_text = "あなたは失敗しました!!";
						game_manager.gamegod_bonus2_lastgame_result = -1;
					} else {
						battle_result_text = "この作戦は失敗しました";
						game_manager.gamegod_bonus2_lastgame_result = 0;
					}
				}
			}


			// Rewards for stage 10: the first win of any kind counts, so a perfect result pays 200
			// shells only if no win came before; otherwise it pays 50, and a plain win pays 15.
			if (game_manager.gamegod_bonus_stage == 10) {
				if (game_manager.gamegod_bonus_lastgame_result == 2) {
					game_manager.gamegod_bonus_level1_win_number++;
					if (game_manager.gamegod_bonus_level1_win_number == 1) {
						game_manager.gamegod_this_battle_bonus_houdan = game_manager.gamegod_this_battle_bonus_houdan + 200;
					} else {
						game_manager.gamegod_this_battle_bonus_houdan = game_manager.gamegod_this_battle_bonus_houdan + 50;
					}
					game_manager.gamegod_bonus_nextgame_stage = 1;
				} else if (game_manager.gamegod_bonus_lastgame_result == 1) {
					game_manager.gamegod_bonus_level1_win_number++;
					game_manager.gamegod_this_battle_bonus_houdan = game_manager.gamegod_this_battle_bonus_houdan + 15;
					game_manager.gamegod_bonus_nextgame_stage = 1;
				} else if(game_manager.gamegod_bonus_lastgame_result == 0){
					game_manager.gamegod_bonus_nextgame_stage = 0;
				} else if( game_manager.gamegod_bonus_lastgame_result == -1) {
					game_manager.gamegod_bonus_nextgame_stage = 0;
				}
			} else if (game_manager.gamegod_bonus_stage == 11) {
				if (game_manager.gamegod_bonus_lastgame_result == 2) {
					game_manager.gamegod_bonus_level2_win_number++;
					if (game_manager.gamegod_bonus_level2_win_number == 1) {
						game_manager.gamegod_this_battle_bonus_houdan = game_manager.gamegod_this_battle_bonus_houdan + 300;
					} else {
						game_manager.gamegod_this_battle_bonus_houdan = game_manager.gamegod_this_battle_bonus_houdan + 75;
					}
					game_manager.gamegod_bonus_nextgame_stage = 2;
				} else if (game_manager.gamegod_bonus_lastgame_result == 1) {
					game_manager.gamegod_bonus_level2_win_number++;
					game_manager.gamegod_this_battle_bonus_houdan = game_manager.gamegod_this_battle_bonus_houdan + 20;
					game_manager.gamegod_bonus_nextgame_stage = 2;
				} else if (game_manager.gamegod_bonus_lastgame_result == 0){
					game_manager.gamegod_bonus_nextgame_stage = 1;
				} else if (game_manager.gamegod_bonus_lastgame_result == -1) {
					game_manager.gamegod_bonus_nextgame_stage = 0;
				}
			} else if (game_manager.gamegod_bonus_stage == 12) {
				if (game_manager.gamegod_bonus_lastgame_result == 2) {
					game_manager.gamegod_bonus_level3_win_number++;
					if (game_manager.gamegod_bonus_level3_win_number == 1) {
						game_manager.gamegod_this_battle_bonus_houdan = game_manager.gamegod_this_battle_bonus_houdan + 500;
					} else {
						game_manager.gamegod_this_battle_bonus_houdan = game_manager.gamegod_this_battle_bonus_houdan + 100;
					}
					game_manager.gamegod_bonus_nextgame_stage = 2;
				} else if (game_manager.gamegod_bonus_lastgame_result == 1) {
					game_manager.gamegod_bonus_level3_win_number++;
					game_manager.gamegod_this_battle_bonus_houdan = game_manager.gamegod_this_battle_bonus_houdan + 30;
					game_manager.gamegod_bonus_nextgame_stage = 2;
				} else if (game_manager.gamegod_bonus_lastgame_result == 0){
					game_manager.gamegod_bonus_nextgame_stage = 1;
				} else if (game_manager.gamegod_bonus_lastgame_result == -1) {
					game_manager.gamegod_bonus_nextgame_stage = 1;
				}
			}

			// Stages 30–32 repeat the same reward table but write to the bonus2 counters and the
			// next-stage field.
			if (game_manager.gamegod_bonus_stage == 30) {
				if (game_manager.gamegod_bonus2_lastgame_result == 2) {
					game_manager.gamegod_bonus2_level1_win_number++;
					if (game_manager.gamegod_bonus2_level1_win_number == 1) {
						game_manager.gamegod_this_battle_bonus_houdan = game_manager.gamegod_this_battle_bonus_houdan + 200;
					} else {
						game_manager.gamegod_this_battle_bonus_houdan = game_manager.gamegod_this_battle_bonus_houdan + 50;
					}
					game_manager.gamegod_bonus2_nextgame_stage = 1;
				} else if (game_manager.gamegod_bonus2_lastgame_result == 1) {
					game_manager.gamegod_bonus2_level1_win_number++;
					game_manager.gamegod_this_battle_bonus_houdan = game_manager.gamegod_this_battle_bonus_houdan + 15;
					game_manager.gamegod_bonus2_nextgame_stage = 1;
				} else if(game_manager.gamegod_bonus2_lastgame_result == 0){
					game_manager.gamegod_bonus2_nextgame_stage = 0;
				} else if( game_manager.gamegod_bonus2_lastgame_result == -1) {
					game_manager.gamegod_bonus2_nextgame_stage = 0;
				}
			} else if (game_manager.gamegod_bonus_stage == 31) {
				if (game_manager.gamegod_bonus2_lastgame_result == 2) {
					game_manager.gamegod_bonus2_level2_win_number++;
					if (game_manager.gamegod_bonus2_level2_win_number == 1) {
						game_manager.gamegod_this_battle_bonus_houdan = game_manager.gamegod_this_battle_bonus_houdan + 300;
					} else {
						game_manager.gamegod_this_battle_bonus_houdan = game_manager.gamegod_this_battle_bonus_houdan + 75;
					}
					game_manager.gamegod_bonus2_nextgame_stage = 2;
				} else if (game_manager.gamegod_bonus2_lastgame_result == 1) {
					game_manager.gamegod_bonus2_level2_win_number++;
					game_manager.gamegod_this_battle_bonus_houdan = game_manager.gamegod_this_battle_bonus_houdan + 20;
					game_manager.gamegod_bonus2_nextgame_stage = 2;
				} else if (game_manager.gamegod_bonus2_lastgame_result == 0){
					game_manager.gamegod_bonus2_nextgame_stage = 1;
				} else if (game_manager.gamegod_bonus2_lastgame_result == -1) {
					game_manager.gamegod_bonus2_nextgame_stage = 0;
				}
			} else if (game_manager.gamegod_bonus_stage == 32) {
				if (game_manager.gamegod_bonus2_lastgame_result == 2) {
					game_manager.gamegod_bonus2_level3_win_number++;
					if (game_manager.gamegod_bonus2_level3_win_number == 1) {
						game_manager.gamegod_this_battle_bonus_houdan = game_manager.gamegod_this_battle_bonus_houdan + 500;
					} else {
						game_manager.gamegod_this_battle_bonus_houdan = game_manager.gamegod_this_battle_bonus_houdan + 100;
					}
					game_manager.gamegod_bonus2_nextgame_stage = 2;
				} else if (game_manager.gamegod_bonus2_lastgame_result == 1) {
					game_manager.gamegod_bonus2_level3_win_number++;
					game_manager.gamegod_this_battle_bonus_houdan = game_manager.gamegod_this_battle_bonus_houdan + 30;
					game_manager.gamegod_bonus2_nextgame_stage = 2;
				} else if (game_manager.gamegod_bonus2_lastgame_result == 0){
					game_manager.gamegod_bonus2_nextgame_stage = 1;
				} else if (game_manager.gamegod_bonus2_lastgame_result == -1) {
					game_manager.gamegod_bonus2_nextgame_stage = 1;
				}
			}

			// Lifetime totals for the history text; these per-level battle counts are read here
			// but not incremented in the shown code.
			int bonus_level_sum = game_manager.gamegod_bonus_level1_number + game_manager.gamegod_bonus_level2_number + game_manager.gamegod_bonus_level3_number;
			int bonus_level_win_sum = game_manager.gamegod_bonus_level1_win_number + game_manager.gamegod_bonus_level2_win_number + game_manager.gamegod_bonus_level3_win_number;
			int bonus2_level_sum = game_manager.gamegod_bonus2_level1_number + game_manager.gamegod_bonus2_level2_number + game_manager.gamegod_bonus2_level3_number;
			int bonus2_level_win_sum = game_manager.gamegod_bonus2_level1_win_number + game_manager.gamegod_bonus2_level2_win_number + game_manager.gamegod_bonus2_level3_win_number;

			// Damage grades: sunk at 0 or below (HP then set to 0 for display), serious at 30 or
			// below, half at 70 or below, otherwise slight.
			if (game_manager.gamegod_systemlanguage == 0) {
				if (ship_HP <= 0){
					ship_HP = 0;
					str_disp2 = "  : Your Battleship was sunk";
				} else if (ship_HP <= 30) {
					str_disp2 = "  : Your Battleship has serious damage" ;
				} else if (ship_HP <= 70) {
					str_disp2 = "  : Your Battleship has half damage" ;
				} else {
					str_disp2 = "  : Your Battleship has slight damage" ;
				}
				if ((game_manager.gamegod_bonus_stage > 9) && (game_manager.gamegod_bonus_stage < 15)) {
					ui_text_bonus_result_detail.text = battle_result_text + str_disp2 + "\n\n   YOUR BATTLESHIP HIT POINT = " + ship_HP.ToString ("F0") + "\n   ENEMY CARRIER : SUNK = " + number_sunk.ToString () + "  : BIG DAMAGE = " + number_big_damage.ToString () + 
						"  : NO DAMAGE = " + number_no_damage.ToString () + "\n   YOUR BONUS SHELLS FROM THIS BATTLE =  " + game_manager.gamegod_this_battle_bonus_houdan.ToString ();

					ui_text_bonus_result_history.text = "HISTORY of Bonus Stage Battle: \n\n   TOTAL  BATTLE NUMBER = " + bonus_level_sum.ToString () + "  , TOTAL  BATTLE WIN NUMBER = " + bonus_level_win_sum.ToString () +
					"\n\n   LEVEL1 BATTLE NUMBER = " + game_manager.gamegod_bonus_level1_number.ToString () + "  , LEVEL1 BATTLE WIN NUMBER = " + game_manager.gamegod_bonus_level1_win_number.ToString () +
					"\n   LEVEL2 BATTLE NUMBER = " + game_manager.gamegod_bonus_level2_number.ToString () + "  , LEVEL2 BATTLE WIN NUMBER = " + game_manager.gamegod_bonus_level2_win_number.ToString () +
					"\n   LEVEL3 BATTLE NUMBER = " + game_manager.gamegod_bonus_level3_number.ToString () + "  , LEVEL3 BATTLE WIN NUMBER = " + game_manager.gamegod_bonus_level3_win_number.ToString ();
				} else if (game_manager.gamegod_bonus_stage > 25) {
					ui_text_bonus_result_detail.text = battle_result_text + str_disp2 + "\n\n   YOUR BATTLESHIP HIT POINT = " + ship_HP.ToString ("F0") + "\n   ENEMY CARRIER : SUNK = " + number_sunk.ToString () + "  : BIG DAMAGE = " + number_big_damage.ToString () +
					"  : NO DAMAGE = " + number_no_damage.ToString () + "\n   YOUR BONUS SHELLS FROM THIS BATTLE =  " + game_manager.gamegod_this_battle_bonus_houdan.ToString ();

					ui_text_bonus_result_history.text = "HISTORY of Bonus Stage Battle: \n\n   TOTAL  BATTLE2 NUMBER = " + bonus2_level_sum.ToString () + "  , TOTAL  BATTLE WIN NUMBER = " + bonus2_level_win_sum.ToString () +
					"\n\n   LEVEL1 BATTLE2 NUMBER = " + game_manager.gamegod_bonus2_level1_number.ToString () + "  , LEVEL1 BATTLE2 WIN NUMBER = " + game_manager.gamegod_bonus2_level1_win_number.ToString () +
					"\n   LEVEL2 BATTLE2 NUMBER = " + game_manager.gamegod_bonus2_level2_number.ToString () + "  , LEVEL2 BATTLE2 WIN NUMBER = " + game_manager.gamegod_bonus2_level2_win_number.ToString () +
					"\n   LEVEL3 BATTLE2 NUMBER = " + game_manager.gamegod_bonus2_level3_number.ToString () + "  , LEVEL3 BATTLE2 WIN NUMBER = " + game_manager.gamegod_bonus2_level3_win_number.ToString ();
				}
			} else {
				if (ship_HP <= 0){
					ship_HP = 0;
					str_disp2 = "  : あなたの戦艦は撃沈されました。";
				} else if (ship_HP <= 30) {
					str_disp2 = "  : あなたの戦艦の被害は大破です。" ;
				} else if (ship_HP <= 70) {
					str_disp2 = "  : あなたの戦艦の被害は中破です。" ;
				} else {
					str_disp2 = "  : あなたの戦艦の被害は軽微です。" ;
				}
				// Only the Japanese path relabels the menu button and the panel title; the English
				// path leaves their scene text as it is.
				GameObject.Find("Button_goto_main_menu").transform.FindChild("Text").gameObject.GetComponent<Text>().text = "次へ";
				ui_text_bonus_result_title.text = "特別作戦結果";
				if ((game_manager.gamegod_bonus_stage > 9) && (game_manager.gamegod_bonus_stage < 15)) {
					ui_text_bonus_result_detail.text = battle_result_text + "\n\n   あなたの戦艦HP = " + ship_HP.ToString ("F0") + str_disp2 + "\n   敵空母部隊状況 : 撃沈 = " + number_sunk.ToString () + "  : 大破 = " + number_big_damage.ToString () +
					"  : 被害無し = " + number_no_damage.ToString () + "\n   獲得ボーナス砲弾数： " + game_manager.gamegod_this_battle_bonus_houdan.ToString ();

					ui_text_bonus_result_history.text = "特別作戦作戦履歴: \n\n   特別作戦参加数合計 = " + bonus_level_sum.ToString () + "  , 特別作戦勝利数= " + bonus_level_win_sum.ToString () +
					"\n\n   レベル１作戦参加数 = " + game_manager.gamegod_bonus_level1_number.ToString () + "  , レベル１作戦勝利数 = " + game_manager.gamegod_bonus_level1_win_number.ToString () +
					"\n   レベル２作戦参加数 = " + game_manager.gamegod_bonus_level2_number.ToString () + "  , レベル２作戦勝利数 = " + game_manager.gamegod_bonus_level2_win_number.ToString () +
					"\n   レベル３作戦参加数 = " + game_manager.gamegod_bonus_level3_number.ToString () + "  , レベル３作戦勝利数 = " + game_manager.gamegod_bonus_level3_win_number.ToString ();
				} else if (game_manager.gamegod_bonus_stage > 25) {
					ui_text_bonus_result_detail.text = battle_result_text + "\n\n   あなたの戦艦HP = " + ship_HP.ToString ("F0") + str_disp2 + "\n   敵空母部隊状況 : 撃沈 = " + number_sunk.ToString () + "  : 大破 = " + number_big_damage.ToString () +
					"  : 被害無し = " + number_no_damage.ToString () + "\n   獲得ボーナス砲弾数： " + game_manager.gamegod_this_battle_bonus_houdan.ToString ();

					ui_text_bonus_result_history.text = "特別作戦作戦履歴: \n\n   特別作戦参加数合計 = " + bonus2_level_sum.ToString () + "  , 特別作戦勝利数= " + bonus2_level_win_sum.ToString () +
					"\n\n   レベル１作戦参加数 = " + game_manager.gamegod_bonus2_level1_number.ToString () + "  , レベル１作戦勝利数 = " + game_manager.gamegod_bonus2_level1_win_number.ToString () +
					"\n   レベル２作戦参加数 = " + game_manager.gamegod_bonus2_level2_number.ToString () + "  , レベル２作戦勝利数 = " + game_manager.gamegod_bonus2_level2_win_number.ToString () +
					"\n   レベル３作戦参加数 = " + game_manager.gamegod_bonus2_level3_number.ToString () + "  , レベル３作戦勝利数 = " + game_manager.gamegod_bonus2_level3_win_number.ToString ();
				}
			}
		}
			




		//****  SPECIAL DISPLAY of SPITE in level-2 control  ******
		if(myship_identify ==1){

			// Enemy sight sprite: the enemy's offset from the aim point, in a frame whose +y runs
			// along the sight line, is scaled by 0.2 around (-326, 143). An enemy 100 units beyond
			// the aim point gives disp_y = 163, inside the box, so the ship sprite shows;
			// otherwise an arrow points toward it.
			if (bonus_stage_game < 9) {
				float enemy_distance_now = Vector3.Distance (g_enemy_battleship.transform.position, g_fire_target.transform.position);
				Quaternion enemy_error_quaternion = Quaternion.LookRotation (g_enemy_battleship.transform.position - g_fire_target.transform.position);
				Quaternion enemy_direction_quaternion = Quaternion.LookRotation (g_fire_target.transform.position - transform.position);
				float enemy_ship_angle = g_enemy_battleship.transform.rotation.eulerAngles.y;
				sprite_yamato_angle = enemy_direction_quaternion.eulerAngles.y;
				target_to_enemy_angle = enemy_error_quaternion.eulerAngles.y;
				float error_x = enemy_distance_now * Mathf.Sin ((target_to_enemy_angle - sprite_yamato_angle) * 3.1415f / 180f);
				float error_z = enemy_distance_now * Mathf.Cos ((target_to_enemy_angle - sprite_yamato_angle) * 3.1415f / 180f);
				float disp_x = error_x * 0.2f - 326;
				float disp_y = error_z * 0.2f + 143;
			//** Enemy HUD sprite size adjust 
				if ((disp_x < -286) && (disp_x > -366) && (disp_y < 187.5f)  && (disp_y > 99.5f)) {
					ui_enemy_yamato_image.enabled = true;
					ui_enemy_arrow.enabled = false;
					ui_enemy_yamato_image.rectTransform.localPosition = new Vector3 (disp_x, disp_y, 0);
					ui_enemy_yamato_image.rectTransform.localRotation = Quaternion.Euler (0, 0, -enemy_ship_angle + sprite_yamato_angle);
				} else { 
					ui_enemy_yamato_image.enabled = false;
					ui_enemy_arrow.enabled = true;
					ui_enemy_arrow.rectTransform.localPosition = new Vector3 (-326, 143, 0);
					ui_enemy_arrow.rectTransform.localRotation = Quaternion.Euler (0, 0, -target_to_enemy_angle + sprite_yamato_angle);
				}

				// The top-view ship image turns by the bearing to the enemy minus the heading.
				ship_direction_indication = Quaternion.LookRotation (g_enemy_battleship.transform.position - transform.position).eulerAngles.y;
				ui_my_yamato_top_image.rectTransform.localRotation = Quaternion.Euler (0, 0, ship_direction_indication - transform.eulerAngles.y);
			} else {
			//  **  Carriers display in the GUI rader
				carriers_display_in_raders();

				// In bonus stages the image turns toward the aim point instead, since there is no
				// single enemy.
				ship_direction_indication = Quaternion.LookRotation (g_fire_target.transform.position - transform.position).eulerAngles.y;
				ui_my_yamato_top_image.rectTransform.localRotation = Quaternion.Euler (0, 0, ship_direction_indication - transform.eulerAngles.y);
			}
			// ** Not View GUI display in map mode
			
			camera_mode_copy = Camera.main.GetComponent<TAK_CameraController.CameraControl> ().camera_mode;
			if ((camera_position_y < -50f ) && (camera_map_mode_once == 1)) {
				camera_map_mode_once = 0;
				ui_yoko_target_line.gameObject.SetActive (false);
				ui_tate_target_line.gameObject.SetActive (false);
				ui_text_distance.gameObject.SetActive (false);
				ui_text_firelength.gameObject.SetActive (false);
				ui_text_HP.gameObject.SetActive (false);
				ui_slider_my.gameObject.SetActive (false);
				ui_slider_enemy.gameObject.SetActive (false);
				ui_HUD_circle1.enabled = false;
				ui_HUD_circle2.enabled = false;
				ui_tate_target_line.enabled = false;
				ui_yoko_target_line.enabled = false;
				ui_yoko_target_line2.enabled = false;
				ui_text_myship_status.gameObject.SetActive (false);
				ui_text_enemyship_status.gameObject.SetActive (false);
				ui_text_opp_ship_view.gameObject.SetActive (false);
				ui_text_your_ship_view.gameObject.SetActive (false);
				ui_text_view_control_stick.gameObject.SetActive (false);
				ui_text_FPS.gameObject.SetActive (false);
				ui_joystick_sight_ctl.transform.localPosition = new Vector2 (800, 0);
				ui_map_panel_left.enabled = true;
				ui_map_panel_right.enabled = true;
				ui_button_exitscene.gameObject.SetActive (false);
				ui_button_quit.gameObject.SetActive (true);
			} else if (camera_mode_copy != 2) {
				ui_text_distance.gameObject.SetActive (false);
				ui_text_firelength.gameObject.SetActive (false);
				ui_HUD_circle1.enabled = false;
				ui_HUD_circle2.enabled = false;
				ui_tate_target_line.enabled = false;
				ui_yoko_target_line.enabled = false;
				ui_yoko_target_line2.enabled = false;
			} else {
				ui_yoko_target_line.gameObject.SetActive (true);
				ui_tate_target_line.gameObject.SetActive (true);
				ui_text_distance.gameObject.SetActive (true);
				ui_text_firelength.gameObject.SetActive (true);
				ui_text_HP.gameObject.SetActive (true);
				ui_slider_my.gameObject.SetActive (true);
				ui_slider_enemy.gameObject.SetActive (true);
				ui_HUD_circle1.enabled = true;
				ui_HUD_circle2.enabled = true;
				ui_tate_target_line.enabled = true;
				ui_yoko_target_line.enabled = true;
				ui_yoko_target_line2.enabled = true;
				ui_map_panel_left.enabled = false;
				ui_map_panel_right.enabled = false;
				ui_button_quit.gameObject.SetActive (false);
			}

				// The range marks rise 1 px per 20 units, so 2000 units places them 100 px up.
				ui_yoko_target_line.rectTransform.localPosition = new Vector3 (62, 0 + my_fire_distance / 20, 0);
				ui_yoko_target_line2.rectTransform.localPosition = new Vector3 (-62, 0 + enemy_distance / 20, 0);
				ui_text_firelength.rectTransform.localPosition = new Vector3 (112, 15 + my_fire_distance / 20, 0);
				ui_text_distance.rectTransform.localPosition = new Vector3 (-82, 15 + enemy_distance / 20, 0);

			// The HP slider shows ship_HP clamped to 0..100, divided by 100.
			float	ship_HP_indicator_adjust = ship_HP;
				if (ship_HP_indicator_adjust < 0) {
					ship_HP_indicator_adjust = 0;
				}
				if (ship_HP_indicator_adjust > 100) {
					ship_HP_indicator_adjust = 100;
				}
				ui_slider_my.value = ship_HP_indicator_adjust / 100;
		} else {


			//***  common player detect sight
			camera_position_y =  Camera.main.transform.position.y;
			if (camera_position_y < -50f ) {
				ui_text_HP.enabled = false;
				ui_slider_enemy.enabled = false;
			} else {
				ui_text_HP.enabled = true;
				ui_slider_enemy.enabled = true;
			}


			if (bonus_stage_game < 9) {
				float ship_HP_indicator_adjust = ship_HP;
				if (ship_HP_indicator_adjust < 0) {
					ship_HP_indicator_adjust = 0;
				}
				if (ship_HP_indicator_adjust > 100) {
					ship_HP_indicator_adjust = 100;
				}
				ui_slider_enemy.value = ship_HP_indicator_adjust / 100;
			}
		}

		//** Collishen detection with enemy

		if (bonus_stage_game < 9) {

			// ** 2nd ship collision detection
			if (myship_identify == 1) {
				if (Vector3.Distance (g_enemy_battleship.transform.position, transform.position) < 110) {
					Vector3 position_of_opp = g_enemy_battleship.transform.InverseTransformPoint (transform.position + transform.forward * 70);
					if ((position_of_opp.x < 8f) && (position_of_opp.x > -8) && (collision_send_ena == 1)) {
						sound_big_explosion.PlayOneShot (sound_big_explosion.clip);			// **  Sound of big explosion
						ship_screw_factor  = 0.1f;	// It means rudder and screw twisted. Controled by Send Side
						collision_send_ena = 0;
						g_enemy_battleship.GetComponent<ship_navigate> ().OnCollisionReceive ();
						ship_HP = ship_HP - 100f * Random.value;
						if (ship_HP > 0) {
							g_final_explosion = (GameObject)GameObject.Instantiate (prefab_final_explosion, new Vector3 (0, 0, 0), Quaternion.Euler (new Vector3 (0, 0, 0)));
							g_final_explosion.transform.parent = this.transform;
							g_final_explosion.transform.localPosition = new Vector3 (0, 5, 60);  // positied at Head Deck
							g_final_explosion.transform.localRotation = Quaternion.Euler (new Vector3 (0, 0, 0));
						}

					}
				}

			} else {
				// The enemy uses a tighter 80-unit trigger but a wider ±10 band.
				if (Vector3.Distance (g_my_battleship.transform.position, transform.position) < 80) {
					Vector3 position_of_opp = g_my_battleship.transform.InverseTransformPoint (transform.position + transform.forward * 70);
					if ((position_of_opp.x < 10f) && (position_of_opp.x > -10) && (collision_send_ena == 1)) {
						sound_big_explosion.PlayOneShot (sound_big_explosion.clip);			// **  Sound of big explosion
						ship_screw_factor = 0.1f;	// It means rudder and screw twisted. Controled by Send Side
						collision_send_ena = 0;
						g_my_battleship.GetComponent<ship_navigate> ().OnCollisionReceive ();
						ship_HP = ship_HP - 100f * Random.value;
						if (ship_HP > 0) {
							g_final_explosion = (GameObject)GameObject.Instantiate (prefab_final_explosion, new Vector3 (0, 0, 0), Quaternion.Euler (new Vector3 (0, 0, 0)));
							g_final_explosion.transform.parent = this.transform;
							g_final_explosion.transform.localPosition = new Vector3 (0, 5, 60);
							g_final_explosion.transform.localRotation = Quaternion.Euler (new Vector3 (0, 0, 0));
						}

					}
				}
			}
		} else if (bonus_stage_game > 9) {
			//**  CARRIER HP control for Bonus Game
			carrier_hp_slider_disp();

			//**  collishen detection for Carrier
			if ((carrier_collision_detect_scan == 0) && (Vector3.Distance (g_carrier_0.transform.position, transform.position) < 110)) {
				//** scan sequentially
				Vector3 position_of_opp = g_carrier_0.transform.InverseTransformPoint (transform.position + transform.forward * 70);
				if ((position_of_opp.x < 8f) && (position_of_opp.x > -8) && (collision_send_ena == 1)) {
					sound_big_explosion.PlayOneShot (sound_big_explosion.clip);			// **  Sound of big explosion
					ship_screw_factor  = 0.1f;	// It means rudder and screw twisted. Controled by Send Side
					collision_send_ena = 0;
					g_carrier_0.GetComponent<carrier_control> ().OnCollisionReceive ();
					ship_HP = ship_HP - 100f * Random.value;
					if (ship_HP > 0) {
						g_final_explosion = (GameObject)GameObject.Instantiate (prefab_final_explosion, new Vector3 (0, 0, 0), Quaternion.Euler (new Vector3 (0, 0, 0)));
						g_final_explosion.transform.parent = this.transform;
						g_final_explosion.transform.localPosition = new Vector3 (0, 5, 60);  // positied at Head Deck
						g_final_explosion.transform.localRotation = Quaternion.Euler (new Vector3 (0, 0, 0));
					}
				}
			}
			if ((carrier_collision_detect_scan == 1) && (Vector3.Distance (g_carrier_1.transform.position, transform.position) < 110)) {
				//** scan sequentially
				Vector3 position_of_opp = g_carrier_1.transform.InverseTransformPoint (transform.position + transform.forward * 70);
				if ((position_of_opp.x < 8f) && (position_of_opp.x > -8) && (collision_send_ena == 1)) {
					sound_big_explosion.PlayOneShot (sound_big_explosion.clip);			// **  Sound of big explosion
					ship_screw_factor  = 0.1f;	// It means rudder and screw twisted. Controled by Send Side
					collision_send_ena = 0;
					g_carrier_1.GetComponent<carrier_control> ().OnCollisionReceive ();
					ship_HP = ship_HP - 100f * Random.value;
					if (ship_HP > 0) {
						g_final_explosion = (GameObject)GameObject.Instantiate (prefab_final_explosion, new Vector3 (0, 0, 0), Quaternion.Euler (new Vector3 (0, 0, 0)));
						g_final_explosion.transform.parent = this.transform;
						g_final_explosion.transform.localPosition = new Vector3 (0, 5, 60);  // positied at Head Deck
						g_final_explosion.transform.localRotation = Quaternion.Euler (new Vector3 (0, 0, 0));
					}
				}
			}
			if ((carrier_collision_detect_scan == 2) && (Vector3.Distance (g_carrier_2.transform.position, transform.position) < 110)) {
				//** scan sequentially
				Vector3 position_of_opp = g_carrier_2.transform.InverseTransformPoint (transform.position + transform.forward * 70);
				if ((position_of_opp.x < 8f) && (position_of_opp.x > -8) && (collision_send_ena == 1)) {
					sound_big_explosion.PlayOneShot (sound_big_explosion.clip);			// **  Sound of big explosion
					ship_screw_factor  = 0.1f;	// It means rudder and screw twisted. Controled by Send Side
					collision_send_ena = 0;
					g_carrier_2.GetComponent<carrier_control> ().OnCollisionReceive ();
					ship_HP = ship_HP - 100f * Random.value;
					if (ship_HP > 0) {
						g_final_explosion = (GameObject)GameObject.Instantiate (prefab_final_explosion, new Vector3 (0, 0, 0), Quaternion.Euler (new Vector3 (0, 0, 0)));
						g_final_explosion.transform.parent = this.transform;
						g_final_explosion.transform.localPosition = new Vector3 (0, 5, 60);  // positied at Head Deck
						g_final_explosion.transform.localRotation = Quaternion.Euler (new Vector3 (0, 0, 0));
					}
				}
			}
			if ((carrier_collision_detect_scan == 3) && (Vector3.Distance (g_carrier_3.transform.position, transform.position) < 110)) {
				//** scan sequentially
				Vector3 position_of_opp = g_carrier_3.transform.InverseTransformPoint (transform.position + transform.forward * 70);
				if ((position_of_opp.x < 8f) && (position_of_opp.x > -8) && (collision_send_ena == 1)) {
					sound_big_explosion.PlayOneShot (sound_big_explosion.clip);			// **  Sound of big explosion
					ship_screw_factor  = 0.1f;	// It means rudder and screw twisted. Controled by Send Side
					collision_send_ena = 0;
					g_carrier_3.GetComponent<carrier_control> ().OnCollisionReceive ();
					ship_HP = ship_HP - 100f * Random.value;
					if (ship_HP > 0) {
						g_final_explosion = (GameObject)GameObject.Instantiate (prefab_final_explosion, new Vector3 (0, 0, 0), Quaternion.Euler (new Vector3 (0, 0, 0)));
						g_final_explosion.transform.parent = this.transform;
						g_final_explosion.transform.localPosition = new Vector3 (0, 5, 60);  // positied at Head Deck
						g_final_explosion.transform.localRotation = Quaternion.Euler (new Vector3 (0, 0, 0));
					}
				}
			}
			if ((carrier_collision_detect_scan == 4) && (Vector3.Distance (g_carrier_4.transform.position, transform.position) < 110)) {
				//** scan sequentially
				Vector3 position_of_opp = g_carrier_4.transform.InverseTransformPoint (transform.position + transform.forward * 70);
				if ((position_of_opp.x < 8f) && (position_of_opp.x > -8) && (collision_send_ena == 1)) {
					sound_big_explosion.PlayOneShot (sound_big_explosion.clip);			// **  Sound of big explosion
					ship_screw_factor  = 0.1f;	// It means rudder and screw twisted. Controled by Send Side
					collision_send_ena = 0;
					g_carrier_4.GetComponent<carrier_control> ().OnCollisionReceive ();
					ship_HP = ship_HP - 100f * Random.value;
					if (ship_HP > 0) {
						g_final_explosion = (GameObject)GameObject.Instantiate (prefab_final_explosion, new Vector3 (0, 0, 0), Quaternion.Euler (new Vector3 (0, 0, 0)));
						g_final_explosion.transform.parent = this.transform;
						g_final_explosion.transform.localPosition = new Vector3 (0, 5, 60);  // positied at Head Deck
						g_final_explosion.transform.localRotation = Quaternion.Euler (new Vector3 (0, 0, 0));
					}
				}
			}
			if ((carrier_collision_detect_scan == 5) && (Vector3.Distance (g_carrier_5.transform.position, transform.position) < 110)) {
				//** scan sequentially
				Vector3 position_of_opp = g_carrier_5.transform.InverseTransformPoint (transform.position + transform.forward * 70);
				if ((position_of_opp.x < 8f) && (position_of_opp.x > -8) && (collision_send_ena == 1)) {
					sound_big_explosion.PlayOneShot (sound_big_explosion.clip);			// **  Sound of big explosion
					ship_screw_factor  = 0.1f;	// It means rudder and screw twisted. Controled by Send Side
					collision_send_ena = 0;
					g_carrier_5.GetComponent<carrier_control> ().OnCollisionReceive ();
					ship_HP = ship_HP - 100f * Random.value;
					if (ship_HP > 0) {
						g_final_explosion = (GameObject)GameObject.Instantiate (prefab_final_explosion, new Vector3 (0, 0, 0), Quaternion.Euler (new Vector3 (0, 0, 0)));
						g_final_explosion.transform.parent = this.transform;
						g_final_explosion.transform.localPosition = new Vector3 (0, 5, 60);  // positied at Head Deck
						g_final_explosion.transform.localRotation = Quaternion.Euler (new Vector3 (0, 0, 0));
					}
				}
			}
			// ***  Scan detection go to initial shiment
			carrier_collision_detect_scan++;
			if (carrier_collision_detect_scan > 5) {
				carrier_collision_detect_scan = 0;
			}
		}

		// Counts frames and, once a second, shows the count in debug mode and moves the deadline
		// forward by exactly 1 s.
		framecount= framecount+1;
		if(Time.time >= nextTime && myship_identify == 1){
			if (game_manager.gamegod_debug_debugmode == 1) {
				ui_text_FPS.text = framecount.ToString();
			}
			framecount=0; // beginning of next second.
			nextTime+=1; // shift target for next second.
		}


	}
			
		

	//  **  For Golbal Sceen, Every Frame is impact from external CPU speed
	void carrier_hp_slider_disp(){
		// ** for Carrier Slider
		float	carrier_hp_sum = 0;
		// Reads each carrier's HP from carrier_control, clamps it to 0–100, sets its slider to
		// HP/100 and adds it to the sum. All sunk gives exactly 0, the value the all-sunk check
		// waits for.
		carrier_hp_copy0 = g_carrier_0.GetComponent<carrier_control> ().carrier_HP;
		if (carrier_hp_copy0 < 0) {
			carrier_hp_copy0 = 0;
		} 
		if (carrier_hp_copy0 > 100) {
			carrier_hp_copy0 = 100;
		}
		ui_slider_carrier_0.value = carrier_hp_copy0 / 100;
		carrier_hp_sum = carrier_hp_sum + carrier_hp_copy0;

		carrier_hp_copy1 = g_carrier_1.GetComponent<carrier_control> ().carrier_HP;
		if (carrier_hp_copy1 < 0) {
			carrier_hp_copy1 = 0;
		} 
		if (carrier_hp_copy1 > 100) {
			carrier_hp_copy1 = 100;
		}
		ui_slider_carrier_1.value = carrier_hp_copy1 / 100;
		carrier_hp_sum = carrier_hp_sum + carrier_hp_copy1;

		carrier_hp_copy2 = g_carrier_2.GetComponent<carrier_control> ().carrier_HP;
		if (carrier_hp_copy2 < 0) {
			carrier_hp_copy2 = 0;
		} 
		if (carrier_hp_copy2 > 100) {
			carrier_hp_copy2 = 100;
		}
		ui_slider_carrier_2.value = carrier_hp_copy2 / 100;
		carrier_hp_sum = carrier_hp_sum + carrier_hp_copy2;

		carrier_hp_copy3 = g_carrier_3.GetComponent<carrier_control> ().carrier_HP;
		if (carrier_hp_copy3 < 0) {
			carrier_hp_copy3 = 0;
		} 
		if (carrier_hp_copy3 > 100) {
			carrier_hp_copy3 = 100;
		}
		ui_slider_carrier_3.value = carrier_hp_copy3 / 100;
		carrier_hp_sum = carrier_hp_sum + carrier_hp_copy3;

		carrier_hp_copy4 = g_carrier_4.GetComponent<carrier_control> ().carrier_HP;
		if (carrier_hp_copy4 < 0) {
			carrier_hp_copy4 = 0;
		} 
		if (carrier_hp_copy4 > 100) {
			carrier_hp_copy4 = 100;
		}
		ui_slider_carrier_4.value = carrier_hp_copy4 / 100;
		carrier_hp_sum = carrier_hp_sum + carrier_hp_copy4;

		carrier_hp_copy5 = g_carrier_5.GetComponent<carrier_control> ().carrier_HP;
		if (carrier_hp_copy5 < 0) {
			carrier_hp_copy5 = 0;
		} 
		if (carrier_hp_copy5 > 100) {
			carrier_hp_copy5 = 100;
		}
		ui_slider_carrier_5.value = carrier_hp_copy5 / 100;
		carrier_hp_sum = carrier_hp_sum + carrier_hp_copy5;

		// Published for the end-of-game checks in Update; any positive HP keeps the all-sunk
		// countdown reset.
		carrier_hp_sum_final = carrier_hp_sum;

		// The second number is gamegod_bonus_plane_number minus
		// gamegod_bonus_plane_attacked_number, both kept in game_manager.
		ui_text_watch_sky.text = "Watch SKY\n Enemy Plane: Flying = " + game_manager.gamegod_bonus_plane_number.ToString () + 
			" Attacking = " + (game_manager.gamegod_bonus_plane_number - game_manager.gamegod_bonus_plane_attacked_number).ToString();
	}

/// <summary>
/// Places the six carrier sprites in the sight, as Update does for the enemy ship: offset from the
/// aim point, sight-line frame, 0.2 scale, centre (-326, 143). carriers_display_scan_id is set to 0
/// first, so all six blocks run on every call.
/// </summary>
void carriers_display_in_raders(){
	
	carriers_display_scan_id = 0;
	if( carriers_display_scan_id == 0){
		target_error_range2 = Vector3.Distance (g_carrier_0.transform.position, g_fire_target.transform.position);
		target_error_quaternion2 = Quaternion.LookRotation (g_carrier_0.transform.position - g_fire_target.transform.position);
		target_line_quaternion2 = Quaternion.LookRotation (g_carrier_0.transform.position - transform.position);
		enemy_ship_angle2 = g_carrier_0.transform.rotation.eulerAngles.y;
		sprite_yamato_angle = target_line_quaternion2.eulerAngles.y;
		target_to_enemy_angle = target_error_quaternion2.eulerAngles.y;
		error_x2 = target_error_range2 * Mathf.Sin ((target_to_enemy_angle - sprite_yamato_angle) * 3.1415f / 180f);
		error_z2 = target_error_range2 * Mathf.Cos ((target_to_enemy_angle - sprite_yamato_angle) * 3.1415f / 180f);
		carrier_in_display_pos [0] = new Vector3 (error_x2 * 0.2f - 326, error_z2 * 0.2f + 143, 0);
		carrier_in_display_angle [0] = -enemy_ship_angle2 + sprite_yamato_angle;
	} 
	if( carriers_display_scan_id == 0){
		target_error_range2 = Vector3.Distance (g_carrier_1.transform.position, g_fire_target.transform.position);
		target_error_quaternion2 = Quaternion.LookRotation (g_carrier_1.transform.position - g_fire_target.transform.position);
		target_line_quaternion2 = Quaternion.LookRotation (g_carrier_1.transform.position - transform.position);
		enemy_ship_angle2 = g_carrier_1.transform.rotation.eulerAngles.y;
		sprite_yamato_angle = target_line_quaternion2.eulerAngles.y;
		target_to_enemy_angle = target_error_quaternion2.eulerAngles.y;
		error_x2 = target_error_range2 * Mathf.Sin ((target_to_enemy_angle - sprite_yamato_angle) * 3.1415f / 180f);
		error_z2 = target_error_range2 * Mathf.Cos ((target_to_enemy_angle - sprite_yamato_angle) * 3.1415f / 180f);
		carrier_in_display_pos [1] = new Vector3 (error_x2 * 0.2f - 326, error_z2 * 0.2f + 143, 0);
		carrier_in_display_angle [1] = -enemy_ship_angle2 + sprite_yamato_angle;
	}
	if( carriers_display_scan_id == 0){
		target_error_range2 = Vector3.Distance (g_carrier_2.transform.position, g_fire_target.transform.position);
		target_error_quaternion2 = Quaternion.LookRotation (g_carrier_2.transform.position - g_fire_target.transform.position);
		target_line_quaternion2 = Quaternion.LookRotation (g_carrier_2.transform.position - transform.position);
		enemy_ship_angle2 = g_carrier_2.transform.rotation.eulerAngles.y;
		sprite_yamato_angle = target_line_quaternion2.eulerAngles.y;
		target_to_enemy_angle = target_error_quaternion2.eulerAngles.y;
		error_x2 = target_error_range2 * Mathf.Sin ((target_to_enemy_angle - sprite_yamato_angle) * 3.1415f / 180f);
		error_z2 = target_error_range2 * Mathf.Cos ((target_to_enemy_angle - sprite_yamato_angle) * 3.1415f / 180f);
		carrier_in_display_pos [2] = new Vector3 (error_x2 * 0.2f - 326, error_z2 * 0.2f + 143, 0);
		carrier_in_display_angle [2] = -enemy_ship_angle2 + sprite_yamato_angle;
	}
	if( carriers_display_scan_id == 0){
		target_error_range2 = Vector3.Distance (g_carrier_3.transform.position, g_fire_target.transform.position);
		target_error_quaternion2 = Quaternion.LookRotation (g_carrier_3.transform.position - g_fire_target.transform.position);
		target_line_quaternion2 = Quaternion.LookRotation (g_carrier_3.transform.position - transform.position);
		enemy_ship_angle2 = g_carrier_3.transform.rotation.eulerAngles.y;
		sprite_yamato_angle = target_line_quaternion2.eulerAngles.y;
		target_to_enemy_angle = target_error_quaternion2.eulerAngles.y;
		error_x2 = target_error_range2 * Mathf.Sin ((target_to_enemy_angle - sprite_yamato_angle) * 3.1415f / 180f);
		error_z2 = target_error_range2 * Mathf.Cos ((target_to_enemy_angle - sprite_yamato_angle) * 3.1415f / 180f);
		carrier_in_display_pos [3] = new Vector3 (error_x2 * 0.2f - 326, error_z2 * 0.2f + 143, 0);
		carrier_in_display_angle [3] = -enemy_ship_angle2 + sprite_yamato_angle;
	}
	if( carriers_display_scan_id == 0){
		target_error_range2 = Vector3.Distance (g_carrier_4.transform.position, g_fire_target.transform.position);
		target_error_quaternion2 = Quaternion.LookRotation (g_carrier_4.transform.position - g_fire_target.transform.position);
		target_line_quaternion2 = Quaternion.LookRotation (g_carrier_4.transform.position - transform.position);
		enemy_ship_angle2 = g_carrier_4.transform.rotation.eulerAngles.y;
		sprite_yamato_angle = target_line_quaternion2.eulerAngles.y;
		target_to_enemy_angle = target_error_quaternion2.eulerAngles.y;
		error_x2 = target_error_range2 * Mathf.Sin ((target_to_enemy_angle - sprite_yamato_angle) * 3.1415f / 180f);
		error_z2 = target_error_range2 * Mathf.Cos ((target_to_enemy_angle - sprite_yamato_angle) * 3.1415f / 180f);
		carrier_in_display_pos [4] = new Vector3 (error_x2 * 0.2f - 326, error_z2 * 0.2f + 143, 0);
		carrier_in_display_angle [4] = -enemy_ship_angle2 + sprite_yamato_angle;
	}
	if( carriers_display_scan_id == 0){
		target_error_range2 = Vector3.Distance (g_carrier_5.transform.position, g_fire_target.transform.position);
		target_error_quaternion2 = Quaternion.LookRotation (g_carrier_5.transform.position - g_fire_target.transform.position);
		target_line_quaternion2 = Quaternion.LookRotation (g_carrier_5.transform.position - transform.position);
		enemy_ship_angle2 = g_carrier_5.transform.rotation.eulerAngles.y;
		sprite_yamato_angle = target_line_quaternion2.eulerAngles.y;
		target_to_enemy_angle = target_error_quaternion2.eulerAngles.y;
		error_x2 = target_error_range2 * Mathf.Sin ((target_to_enemy_angle - sprite_yamato_angle) * 3.1415f / 180f);
		error_z2 = target_error_range2 * Mathf.Cos ((target_to_enemy_angle - sprite_yamato_angle) * 3.1415f / 180f);
		carrier_in_display_pos [5] = new Vector3 (error_x2 * 0.2f - 326, error_z2 * 0.2f + 143, 0);
		carrier_in_display_angle [5] = -enemy_ship_angle2 + sprite_yamato_angle;
	}
	// Sprites more than 70 px from the sight centre are hidden; sunk carriers are hidden even
	// inside the circle.
	for(int i=0;i <6; i++){
		float	distance_for_display = Vector3.Distance (carrier_in_display_pos[i], new Vector3(-326,143,0));
		if (distance_for_display < 70) {
			if (i == 0){
				ui_image_carrier_0.enabled = true;
				ui_image_carrier_0.rectTransform.localPosition = carrier_in_display_pos [i];
				ui_image_carrier_0.rectTransform.localRotation = Quaternion.Euler (0, 0, carrier_in_display_angle [i]);
				// The tint reddens as HP falls: 100 HP gives about (0.7, 0.7, 0.7), and 50 HP
				// gives red 1.05 with green and blue 0.35.
				ui_image_carrier_0.color = new Color (0.7f + (100f-carrier_hp_copy0)/143f, carrier_hp_copy0 / 143f, carrier_hp_copy0 / 143f);
				if (carrier_hp_copy0 <= 0f) {
					ui_image_carrier_0.enabled = false;
				}
			} 
			if (i == 1){
				ui_image_carrier_1.enabled = true;
				ui_image_carrier_1.rectTransform.localPosition = carrier_in_display_pos [i];
				ui_image_carrier_1.rectTransform.localRotation = Quaternion.Euler (0, 0, carrier_in_display_angle [i]);
				ui_image_carrier_1.color = new Color (0.7f + (100f-carrier_hp_copy1)/143f, carrier_hp_copy1 / 143f, carrier_hp_copy1 / 143f);
				if (carrier_hp_copy1 <= 0f) {
					ui_image_carrier_1.enabled = false;
				}
			} 
			if (i == 2){
				ui_image_carrier_2.enabled = true;
				ui_image_carrier_2.rectTransform.localPosition = carrier_in_display_pos [i];
				ui_image_carrier_2.rectTransform.localRotation = Quaternion.Euler (0, 0, carrier_in_display_angle [i]);
				ui_image_carrier_2.color = new Color (0.7f + (100f-carrier_hp_copy2)/143f, carrier_hp_copy2 / 143f, carrier_hp_copy2 / 143f);
				if (carrier_hp_copy2 <= 0f) {
					ui_image_carrier_2.enabled = false;
				}
			} 
			if (i == 3){
				ui_image_carrier_3.enabled = true;
				ui_image_carrier_3.rectTransform.localPosition = carrier_in_display_pos [i];
				ui_image_carrier_3.rectTransform.localRotation = Quaternion.Euler (0, 0, carrier_in_display_angle [i]);
				ui_image_carrier_3.color = new Color (0.7f + (100f-carrier_hp_copy3)/143f, carrier_hp_copy3 / 143f, carrier_hp_copy3 / 143f);
				if (carrier_hp_copy3 <= 0f) {
					ui_image_carrier_3.enabled = false;
				}
			} 
			if (i == 4){
				ui_image_carrier_4.enabled = true;
				ui_image_carrier_4.rectTransform.localPosition = carrier_in_display_pos [i];
				ui_image_carrier_4.rectTransform.localRotation = Quaternion.Euler (0, 0, carrier_in_display_angle [i]);
				ui_image_carrier_4.color = new Color (0.7f + (100f-carrier_hp_copy4)/143f, carrier_hp_copy4 / 143f, carrier_hp_copy4 / 143f);
				if (carrier_hp_copy4 <= 0f) {
					ui_image_carrier_4.enabled = false;
				}
			} 
			if (i == 5){
				ui_image_carrier_5.enabled = true;
				ui_image_carrier_5.rectTransform.localPosition = carrier_in_display_pos [i];
				ui_image_carrier_5.rectTransform.localRotation = Quaternion.Euler (0, 0, carrier_in_display_angle [i]);
				ui_image_carrier_5.color = new Color (0.7f + (100f-carrier_hp_copy5)/143f, carrier_hp_copy5 / 143f, carrier_hp_copy5 / 143f);
				if (carrier_hp_copy5 <= 0f) {
					ui_image_carrier_5.enabled = false;
				}
			} 
		} else {
			//** else delete image
			if (i == 0){
				ui_image_carrier_0.enabled = false;
			} 
			if (i == 1){
				ui_image_carrier_1.enabled = false;
			} 
			if (i == 2){
				ui_image_carrier_2.enabled = false;
			} 
			if (i == 3){
				ui_image_carrier_3.enabled = false;
			} 
			if (i == 4){
				ui_image_carrier_4.enabled = false;
			} 
			if (i == 5){
				ui_image_carrier_5.enabled = false;
			} 

		}
	}
	// Advances the scan id, which the next call sets back to 0 at its start.
	carriers_display_scan_id++;
	if( carriers_display_scan_id > 5){
		carriers_display_scan_id = 0;
	}
}



//************  ***  MY SHIP LOGIC ROUTINE HETE  *  ***  
//****  My Ship trying Angle and Distance Splay   *****

	public void OnGotoGameEndScene(){
		// Loads the end scene by name through the older Application.LoadLevel API.
		Application.LoadLevel ("end v0 r0");
	}

    public void OnFireButton(){
		// Presses while reloading are ignored; otherwise Update fires after the 1.7 s delay if the
		// conditions still hold.
		if( myship_fire_canon_reloadtime < 0){
			myship_fire_trigger = 1;
		}
    }
    public void OnRightButton(){
            // Arrow-button handlers set or clear the same flags the joystick writes each frame, so
            // the joystick's next value overrides them.
            right_canon = 1;
    }  
    public void OffRightButton(){
            right_canon = 0;
    } 
    public void OnLeftButton(){
            left_canon = 1;
    }  
    public void OffLeftButton(){
            left_canon = 0;
    } 
    public void OnUpButton(){
            up_canon = 1;
    }  
    public void OffUpButton(){
            up_canon = 0;
    } 
    public void OnDownButton(){
            down_canon = 1;
    }  
    public void OffDownButton(){
            down_canon = 0;
    } 
    public void OnstopButton(){
            // Clears all four direction flags at once.
            down_canon = 0;
            up_canon = 0;
            left_canon = 0;
            right_canon = 0;
    }  
    public void OnMoveTargetChange(){
            // Each helm button sets a direction code and the trigger; the waypoint block acts on
            // both during the next Update on the player's ship.
            target_change_trigger = 1;
            target_change_trigger_direction = 3;
    }  
    public void OnMoveStopTargetChange(){
            target_change_trigger = 1;
            target_change_trigger_direction = 4;
    }  
    public void OnMoveRightTargetChange(){
            target_change_trigger = 1;
            target_change_trigger_direction = 1;
    } 
    public void OnMoveLeftTargetChange(){
            target_change_trigger = 1;
            target_change_trigger_direction = 2;
    } 

	public void OnGotoGameend () {
		// Ends the game at once; in bonus stages this also starts the result calculation.
		gameend_request = 1;
	}
	public void OnGameTimeOver () {
		// Flags a timeout, handled every frame in Update from then on.
		gametime_over = 1;
	}
	//****  External invoke for collision detect ****
	public void OnCollisionReceive () {
		// Called by the other ship when it rams this one; acted on in the next Update and at most
		// once, since collision_receive stays set while collision_receive_ena guards it.
		collision_receive = 1;
	}

	public void OnAllFireGun () {
		// Toggles salvo mode on the player's ship and swaps the button sprite to match; the enemy
		// instance ignores it.
		if (myship_identify == 1) {
			if (all_gun_fire_status == 1) {
				all_gun_fire_status = 0;
				ui_sprite_all_gun_fire.enabled = false;
				ui_button_all_gun_fire.GetComponent<Image> ().sprite = ui_sprite_1x3_fire.sprite;
			} else {
				all_gun_fire_status = 1;
				ui_sprite_all_gun_fire.enabled = true;
				ui_button_all_gun_fire.GetComponent<Image> ().sprite = ui_sprite_salvo_all_fire.sprite;
			}
		}	
	}

	public void OnChangeEnemyHoudanWatch () {
		// Toggles the global impact-marker setting in game_manager and the checkbox sprite; the
		// enemy's marker logic reads that setting.
		if (myship_identify == 1) {
			if (game_manager.gamegod_chakudan_view_disable == 0) {
				game_manager.gamegod_chakudan_view_disable = 1;
				ui_button_enemy_houdan_watch.GetComponent<Image> ().sprite = ui_image_check_box_off.sprite;
			} else {
				game_manager.gamegod_chakudan_view_disable = 0;
				ui_button_enemy_houdan_watch.GetComponent<Image> ().sprite = ui_image_check_box_on.sprite;
			}
		}
	}
		
	public void OnGotoMainMenu_from_Bonus_panel () {
		// Sets start mode 20 and clears privilege 3 in game_manager before loading the start
		// scene.
		game_manager.gamegod_startmode = 20;
		game_manager.gamegod_ads_privilege3 = 0;
		Application.LoadLevel ("start v0 r0");
	}
		
	// **** MAGIC GURU DEBUGING ONLY ****
	public void OnMagicWIN () {
		// Debug win: sets the enemy's HP, or every carrier's HP, to -10, and the normal sinking or
		// all-sunk logic follows.
		if (myship_identify == 1) {
			if (game_manager.gamegod_bonus_stage < 9) {
				g_enemy_battleship.GetComponent<ship_navigate> ().ship_HP = -10;
			} else {
				Debug.Log ("*** Magic Win all carrier hp becomes zero ***");
				g_carrier_0.GetComponent<carrier_control> ().carrier_HP = -10;
				g_carrier_1.GetComponent<carrier_control> ().carrier_HP = -10;
				g_carrier_2.GetComponent<carrier_control> ().carrier_HP = -10;
				g_carrier_3.GetComponent<carrier_control> ().carrier_HP = -10;
				g_carrier_4.GetComponent<carrier_control> ().carrier_HP = -10;
				g_carrier_5.GetComponent<carrier_control> ().carrier_HP = -10;
			}
		}
	}

	public void OnMagicLOSE () {
		// Debug loss: sets this ship's HP to -10, which starts the sinking sequence next frame.
		if (myship_identify == 1) {
			ship_HP = -10;
		}
	}



}
