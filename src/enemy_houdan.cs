/*
 * Moves one shell along a fixed ballistic path, detects when it reaches a ship, a carrier, terrain
 * or the sea, applies damage once and reports the shot to GameMaster. Start picks the target from
 * the spawn point and the tag, and caches the ship_navigate components. Update then recomputes the
 * position from flight time every frame and runs the hit tests for either carrier mode or normal
 * battle. On the first qualifying frame it spawns effects, subtracts HP, calls Houdan_data_push
 * and schedules destruction after five seconds. Tuning and debug flags come from game_manager's
 * static fields, and enemy shells share one trace object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class enemy_houdan : MonoBehaviour {

	//GameObject
	public	GameObject g_my_battleship;
	public	GameObject g_enemy_battleship;
	public	GameObject g_fire_target;
	public	GameObject g_gamemaster;
	/// <summary>
	/// Shared trace object found by name. A shell only takes it while its y is below -9000, and
	/// releases it after impact.
	/// </summary>
	public	GameObject g_enemy_houdan_trace;
	
	public	GameObject prefab_deytona_bakuhatu;
	public	GameObject prefab_water_pile;
	public	GameObject prefab_smoke;
	
	/// <summary>
	/// Six carriers, looked up by name only in carrier mode; Update tests one of them per frame.
	/// </summary>
	public	GameObject g_carrier_0;
	public	GameObject g_carrier_1;
	public	GameObject g_carrier_2;
	public	GameObject g_carrier_3;
	public	GameObject g_carrier_4;
	public	GameObject g_carrier_5;

	//float
	private float houdan_grabity_down_length;
	/// <summary>
	/// Seconds since Start; drives both the position and the damage factor band at impact.
	/// </summary>
	private float houdan_fly_time;
	private	float gravity_acceleration;
	private float houdan_initial_speed;


	//int
	public	int	myship_identify;



	//ベクトル３
	private Vector3 prev;
	private Vector3 diff;
	private Vector3 original_forward;
	private Vector3 original_position;


	/// <summary>
	/// Both latches start at 1 and are cleared on first use: the first guards impact handling, the
	/// second guards the trace hand-over.
	/// </summary>
	int one_shot_enable;
	int one_shot_enable2;
	int enemy_houdan_trace_active;



	//float
	float initial_fire_distance;
	float initial_y_angle;
	float error_distance;
	float delta_HP;


	float houdan_energy;
	/// <summary>
	/// Multiplier chosen from flight time at impact; it stays 1 until then.
	/// </summary>
	float distance_damage_factor;
	
	float carrier_houdan_distance;


	/// <summary>
	/// Hit flags set by Update's tests; any one of them, or falling below y 4, triggers impact
	/// handling.
	/// </summary>
	int bonus_game;
	int bonus_hit;
	int bonus_hit_terrain;
	int not_bonus_nomal_game_hit;
	/// <summary>
	/// Index 0 to 5 of the carrier tested this frame; it wraps, so each carrier is tested every
	/// sixth frame.
	/// </summary>
	int carrier_scan_id;
	int bonus_battleship_houdan;

	//script
	ship_navigate sngt;//fire target;
	/// <summary>
	/// The player ship's component; its houdan_energy_factor scales ship damage whichever side
	/// fired.
	/// </summary>
	ship_navigate myship;//for houdan_energy

	/// <summary>
	/// Set only when a carrier is hit; it receives carrier damage.
	/// </summary>
	public carrier_control hit_carrier_control;

	GameMaster _gamemaster_class;



	// Use this for initialization
	void Start () {



		// The tag marks bonus battleship shells, which fly slower, deal a tenth of the damage and
		// never use carrier mode.
		if(tag=="bonus_battleship_houdan"){
			bonus_battleship_houdan=1;
		}else{
			bonus_battleship_houdan=0;
		}


		g_my_battleship=GameObject.Find("myyamato");
		g_enemy_battleship=GameObject.Find("enemyyamato");
		g_fire_target=g_my_battleship.transform.FindChild("fire_target").gameObject;
		if(g_fire_target==null){
			Debug.Log(g_fire_target.name);
		}

		g_gamemaster=GameObject.Find("GameMaster");
		_gamemaster_class=g_gamemaster.GetComponent<GameMaster>();


		bonus_game=0;
		bonus_hit=0;
		bonus_hit_terrain=0;
		not_bonus_nomal_game_hit=0;
		carrier_scan_id=0;
		// Stages above 9 run in carrier mode: carrier hit tests replace the ship test, and the
		// carriers are found by name.
		if(game_manager.gamegod_bonus_stage>9){
			bonus_game=1;

			g_carrier_0=GameObject.Find("enemy_carrier_1");
			g_carrier_1=GameObject.Find("enemy_carrier_2");
			g_carrier_2=GameObject.Find("enemy_carrier_3");
			g_carrier_3=GameObject.Find("enemy_carrier_4");
			g_carrier_4=GameObject.Find("enemy_carrier_5");
			g_carrier_5=GameObject.Find("enemy_carrier_6");
		}
		

		if(bonus_battleship_houdan==0){
			myship_identify=0;
			// A shell spawned within 100 units of the player ship is taken as the player's own and
			// aimed at the enemy ship. Any other shell targets the player ship and looks up the
			// shared trace.
			if(Vector3.Distance(transform.position,g_my_battleship.transform.position)<100){
				myship_identify=1;
				g_fire_target=g_enemy_battleship;
			}else{
				g_fire_target=g_my_battleship;
				g_enemy_houdan_trace=GameObject.Find("enemy_houdan_trace");
			}



			// Launch distance and bearing are kept so the miss can be reported relative to the
			// firing line at impact.
			initial_fire_distance=Vector3.Distance(transform.position,g_fire_target.transform.position);
			
			initial_y_angle=Quaternion.LookRotation(g_fire_target.transform.position-transform.position).eulerAngles.y;
			
			houdan_grabity_down_length=0;
			houdan_fly_time =0;
			// Gravity 5 and speed 100 (70 for the bonus battleship), together with the spawn
			// transform, fix the whole path.
			gravity_acceleration=5.0f;
			houdan_initial_speed=100;
		}else{
			myship_identify=0;
			g_fire_target=g_my_battleship;
			initial_fire_distance=Vector3.Distance(transform.position,g_fire_target.transform.position);
			
			initial_y_angle=Quaternion.LookRotation(g_fire_target.transform.position-transform.position).eulerAngles.y;
			
			houdan_grabity_down_length=0;
			houdan_fly_time =0;
			gravity_acceleration=5.0f;
			houdan_initial_speed=70;
			bonus_game=0;
		}




		prev = transform.position;

		one_shot_enable=1;
		one_shot_enable2=1;
		// The path is always recomputed from the spawn position (after a terrain hit, the point the
		// shell stopped at) and forward direction, so changing the transform elsewhere has no
		// lasting effect.
		original_position=transform.position;
		original_forward=transform.forward;

		enemy_houdan_trace_active=0;

		distance_damage_factor=1.0f;

		// Must run after the target is final, since sngt is read from it.
		sngt=g_fire_target.GetComponent<ship_navigate>();
		myship=g_my_battleship.GetComponent<ship_navigate>();
	}

	
	// Update is called once per frame
	void Update () 
	{



		// prev holds the last position so the shell can face its direction of travel.
		prev = transform.position;

		houdan_fly_time+=Time.deltaTime;

		// Closed-form path: at 2 s with speed 100 the shell is 200 units along its launch forward
		// and 0.5*2*2*5 = 10 units lower.
		houdan_grabity_down_length=0.5f* houdan_fly_time * houdan_fly_time * gravity_acceleration;

		transform.position=original_position + original_forward*houdan_initial_speed*houdan_fly_time ;
		transform.position-= new Vector3(0,houdan_grabity_down_length,0);

		diff = transform.position - prev;
		// The threshold skips LookRotation for a zero step, such as a frame with no elapsed time.
		if(diff.magnitude > 0.0001f) {
			transform.rotation = Quaternion.LookRotation(diff);
		}




		// Kept for reporting; in carrier mode it measures to the original target unless a carrier
		// hit changes the target.
		error_distance=Vector3.Distance(transform.position,g_fire_target.transform.position);
		// Once per shell, an enemy shell within 500 units of the player ship takes the trace if it
		// is free and carries it at its origin. Another enemy shell in flight at that moment finds
		// it taken and goes without.
		if(myship_identify==0 && error_distance<500 && one_shot_enable2==1){
			one_shot_enable2=0;
			if(bonus_battleship_houdan==0){
				if(g_enemy_houdan_trace.transform.position.y<-9000){
					g_enemy_houdan_trace.transform.parent=transform;
					g_enemy_houdan_trace.transform.localPosition=new Vector3(0,0,0);
					enemy_houdan_trace_active=1;

				}
			}


		}



		// In carrier mode one carrier is tested per frame, round-robin, in place of the target
		// ship.
		if(bonus_game==1){

			if(game_manager.gamegod_bonus_stage<25){
				// Terrain height is sampled in normalised coordinates offset by 2117 and 1455 and
				// lowered by 50; once the shell is below it, the terrain hit is flagged and
				// further flight stops: the path starts again from where the shell is, with no speed.
				float terrain_height=Terrain.activeTerrain.terrainData.GetInterpolatedHeight((transform.position.x+2117)/Terrain.activeTerrain.terrainData.size.x ,(transform.position.z+1455)/Terrain.activeTerrain.terrainData.size.z )-50;
				if(terrain_height>transform.position.y){
					bonus_hit_terrain=1;
					houdan_initial_speed=0;
					original_position=transform.position+new Vector3(0,houdan_grabity_down_length,0);
				}
			}



			// The hit shape is seven 20-unit spheres along the carrier's forward axis, at 0, ±20,
			// ±40 and ±60, tried only within 120 units of its centre. A hit makes that carrier the
			// target.
			if(carrier_scan_id==0){
				carrier_houdan_distance=Vector3.Distance(transform.position,g_carrier_0.transform.position);
				if(carrier_houdan_distance<120){
					if(carrier_houdan_distance<20||
					   Vector3.Distance(transform.position,g_carrier_0.transform.position+g_carrier_0.transform.forward*20)<20||
					   Vector3.Distance(transform.position,g_carrier_0.transform.position-g_carrier_0.transform.forward*20)<20||
					   Vector3.Distance(transform.position,g_carrier_0.transform.position+g_carrier_0.transform.forward*40)<20||
					   Vector3.Distance(transform.position,g_carrier_0.transform.position-g_carrier_0.transform.forward*40)<20||
						Vector3.Distance(transform.position,g_carrier_0.transform.position+g_carrier_0.transform.forward*60)<20||
						Vector3.Distance(transform.position,g_carrier_0.transform.position-g_carrier_0.transform.forward*60)<20
					   ){
						bonus_hit=1;
						g_fire_target=g_carrier_0;
						hit_carrier_control=g_fire_target.GetComponent<carrier_control>();
					}
				}

			}

			if(carrier_scan_id==1){
				carrier_houdan_distance=Vector3.Distance(transform.position,g_carrier_1.transform.position);
				if(carrier_houdan_distance<120){
					if(carrier_houdan_distance<20||
					   Vector3.Distance(transform.position,g_carrier_1.transform.position+g_carrier_1.transform.forward*20)<20||
					   Vector3.Distance(transform.position,g_carrier_1.transform.position-g_carrier_1.transform.forward*20)<20||
					   Vector3.Distance(transform.position,g_carrier_1.transform.position+g_carrier_1.transform.forward*40)<20||
					   Vector3.Distance(transform.position,g_carrier_1.transform.position-g_carrier_1.transform.forward*40)<20||
						Vector3.Distance(transform.position,g_carrier_1.transform.position+g_carrier_1.transform.forward*60)<20||
						Vector3.Distance(transform.position,g_carrier_1.transform.position-g_carrier_1.transform.forward*60)<20
					   ){
						bonus_hit=1;
						g_fire_target=g_carrier_1;
						hit_carrier_control=g_fire_target.GetComponent<carrier_control>();
					}
				}
				
			}

			if(carrier_scan_id==2){
				carrier_houdan_distance=Vector3.Distance(transform.position,g_carrier_2.transform.position);
				if(carrier_houdan_distance<120){
					if(carrier_houdan_distance<20||
					   Vector3.Distance(transform.position,g_carrier_2.transform.position+g_carrier_2.transform.forward*20)<20||
					   Vector3.Distance(transform.position,g_carrier_2.transform.position-g_carrier_2.transform.forward*20)<20||
					   Vector3.Distance(transform.position,g_carrier_2.transform.position+g_carrier_2.transform.forward*40)<20||
					   Vector3.Distance(transform.position,g_carrier_2.transform.position-g_carrier_2.transform.forward*40)<20||
						Vector3.Distance(transform.position,g_carrier_2.transform.position+g_carrier_2.transform.forward*60)<20||
						Vector3.Distance(transform.position,g_carrier_2.transform.position-g_carrier_2.transform.forward*60)<20
					   ){
						bonus_hit=1;
						g_fire_target=g_carrier_2;
						hit_carrier_control=g_fire_target.GetComponent<carrier_control>();
					}
				}
				
			}

			if(carrier_scan_id==3){
				carrier_houdan_distance=Vector3.Distance(transform.position,g_carrier_3.transform.position);
				if(carrier_houdan_distance<120){
					if(carrier_houdan_distance<20||
					   Vector3.Distance(transform.position,g_carrier_3.transform.position+g_carrier_3.transform.forward*20)<20||
					   Vector3.Distance(transform.position,g_carrier_3.transform.position-g_carrier_3.transform.forward*20)<20||
					   Vector3.Distance(transform.position,g_carrier_3.transform.position+g_carrier_3.transform.forward*40)<20||
					   Vector3.Distance(transform.position,g_carrier_3.transform.position-g_carrier_3.transform.forward*40)<20||
					   Vector3.Distance(transform.position,g_carrier_3.transform.position+g_carrier_3.transform.forward*60)<20||
						Vector3.Distance(transform.position,g_carrier_3.transform.position-g_carrier_3.transform.forward*60)<20
					   ){
						bonus_hit=1;
						g_fire_target=g_carrier_3;
						hit_carrier_control=g_fire_target.GetComponent<carrier_control>();
					}
				}
				
			}

			if(carrier_scan_id==4){
				carrier_houdan_distance=Vector3.Distance(transform.position,g_carrier_4.transform.position);
				if(carrier_houdan_distance<120){
					if(carrier_houdan_distance<20||
					   Vector3.Distance(transform.position,g_carrier_4.transform.position+g_carrier_4.transform.forward*20)<20||
					   Vector3.Distance(transform.position,g_carrier_4.transform.position-g_carrier_4.transform.forward*20)<20||
					   Vector3.Distance(transform.position,g_carrier_4.transform.position+g_carrier_4.transform.forward*40)<20||
					   Vector3.Distance(transform.position,g_carrier_4.transform.position-g_carrier_4.transform.forward*40)<20||
					   Vector3.Distance(transform.position,g_carrier_4.transform.position+g_carrier_4.transform.forward*60)<20||
						Vector3.Distance(transform.position,g_carrier_4.transform.position-g_carrier_4.transform.forward*60)<20
					   ){
						bonus_hit=1;
						g_fire_target=g_carrier_4;
						hit_carrier_control=g_fire_target.GetComponent<carrier_control>();
					}
				}
				
			}

			if(carrier_scan_id==5){
				carrier_houdan_distance=Vector3.Distance(transform.position,g_carrier_5.transform.position);
				if(carrier_houdan_distance<120){
					if(carrier_houdan_distance<20||
					   Vector3.Distance(transform.position,g_carrier_5.transform.position+g_carrier_5.transform.forward*20)<20||
					   Vector3.Distance(transform.position,g_carrier_5.transform.position-g_carrier_5.transform.forward*20)<20||
					   Vector3.Distance(transform.position,g_carrier_5.transform.position+g_carrier_5.transform.forward*40)<20||
					   Vector3.Distance(transform.position,g_carrier_5.transform.position-g_carrier_5.transform.forward*40)<20||
					   Vector3.Distance(transform.position,g_carrier_5.transform.position+g_carrier_5.transform.forward*60)<20||
						Vector3.Distance(transform.position,g_carrier_5.transform.position-g_carrier_5.transform.forward*60)<20
					   ){
						bonus_hit=1;
						g_fire_target=g_carrier_5;
						hit_carrier_control=g_fire_target.GetComponent<carrier_control>();
					}
				}
				
			}

			// Wraps after 5 so the next frame tests the next carrier.
			carrier_scan_id++;
			if(carrier_scan_id>5){
				carrier_scan_id=0;
			}

		}else{
			// Normal battle uses a similar hull shape on the target ship, but the rearmost spheres
			// differ: radius 10 at 60 ahead and radius 15 at 65 behind.
			if(error_distance<120){
				if(error_distance<20
				   ||
				   Vector3.Distance(transform.position,g_fire_target.transform.position+g_fire_target.transform.forward*20)<20
				   ||
				   Vector3.Distance(transform.position,g_fire_target.transform.position-g_fire_target.transform.forward*20)<20
				   ||
				   Vector3.Distance(transform.position,g_fire_target.transform.position+g_fire_target.transform.forward*40)<20
				   ||
				   Vector3.Distance(transform.position,g_fire_target.transform.position-g_fire_target.transform.forward*40)<20
				   ||
				   Vector3.Distance(transform.position,g_fire_target.transform.position+g_fire_target.transform.forward*60)<10
				   ||
				   Vector3.Distance(transform.position,g_fire_target.transform.position-g_fire_target.transform.forward*65)<15
				   ){
					not_bonus_nomal_game_hit=1;
				}
			}

		}


		// Any hit flag, or dropping below y 4, ends the flight.
		if (not_bonus_nomal_game_hit == 1 ||
			   bonus_hit == 1 ||
		    bonus_hit_terrain==1 ||
			    transform.position.y < 4) {

			// The latch keeps this block to a single run, because the object lives five more
			// seconds and Update keeps being called.
			if(one_shot_enable!=0){
				one_shot_enable=0;
				// An explosion needs the shell above y 4 and the target's gametime_over not equal
				// to 1. Otherwise the shot is reported as a splash with no damage.
				if(transform.position.y>4 && sngt.gametime_over!=1){
					// Factor from flight time: it falls from 2.6 at launch to 0.5 near 7 s, holds
					// 0.45 until 13 s, then rises 0.192 per second (1.84 at 20 s) and is fixed at
					// 5 from 40 s.
					if(houdan_fly_time<7){
						distance_damage_factor=-0.3f * houdan_fly_time + 2.6f;
					}else if(houdan_fly_time<13){
						distance_damage_factor=0.45f;
					}else if(houdan_fly_time<40){
						distance_damage_factor=0.192f * houdan_fly_time-2;
					}else{
						distance_damage_factor=5;
					}
					Instantiate (prefab_deytona_bakuhatu, transform.position+new Vector3(0,-10,0), Quaternion.LookRotation(new Vector3(transform.position.x,1000000,transform.position.z)));
					GameObject houda_smoke=(GameObject)Instantiate (prefab_smoke, transform.position+new Vector3(0,-10,0), Quaternion.LookRotation(new Vector3(0,1000,0)));
					// Parented to the target so the smoke moves with it.
					houda_smoke.transform.parent=g_fire_target.transform;

					// A terrain hit in carrier mode without a carrier hit reaches neither damage
					// branch, so delta_HP stays 0 for the report.
					if(bonus_game==0){

						// A burst within 22 units of the target centre rolls up to 60 times the
						// energy and flight-time factors. Each defence flag cuts it by 30%, so all
						// three give 0.7^3 = 0.343, but only for shells aimed at the player ship.
						if(Vector3.Distance(transform.position,g_fire_target.transform.position)<22){
							delta_HP=60.0f * Random.value*myship.houdan_energy_factor*distance_damage_factor;
							if(game_manager.gamegod_bougyo_up1==1 && myship_identify==0){
								delta_HP*=0.7f;
							}
							if(game_manager.gamegod_bougyo_up2==1 && myship_identify==0){
								delta_HP*=0.7f;
							}
							if(game_manager.gamegod_ads_privilege3==72 && myship_identify==0){
								delta_HP*=0.7f;
							}
							// Replaces the roll, ignoring every factor.
							if(game_manager.gamegod_debug_bigdamage==1){
								delta_HP=600.0f * Random.value;
							}
							// With this debug flag, shots at the player ship leave ship_HP
							// unchanged.
							if(game_manager.gamegod_debug_mynodamage==1 && myship_identify==0){
								sngt.ship_HP-=0;
							}else{
								if(bonus_battleship_houdan==0){
									sngt.ship_HP-=delta_HP;
									Debug.Log("No Bonus Battleship");
								}else{
									// Bonus battleship shells deal a tenth.
									sngt.ship_HP-=delta_HP*0.1f;
								}

							}

						}else{
							// Other hits roll up to 10 with the same factors and the same defence,
							// debug and bonus battleship rules.
							delta_HP=10 * Random.value*myship.houdan_energy_factor*distance_damage_factor;
							if(game_manager.gamegod_bougyo_up1==1 && myship_identify==0){
								delta_HP*=0.7f;
							}
							if(game_manager.gamegod_bougyo_up2==1 && myship_identify==0){
								delta_HP*=0.7f;
							}
							if(game_manager.gamegod_ads_privilege3==72 && myship_identify==0){
								delta_HP*=0.7f;
							}
							if(game_manager.gamegod_debug_bigdamage==1){
								delta_HP=100 * Random.value;
							}
							if(game_manager.gamegod_debug_mynodamage==1 && myship_identify==0){
								sngt.ship_HP-=0;
							}else{
								if(bonus_battleship_houdan==0){
									sngt.ship_HP-=delta_HP;
									Debug.Log("No Bonus Battleship");
								}else{
									sngt.ship_HP-=delta_HP*0.1f;
								}

							}
							// Hits near the point 65 units behind the centre can cut steering or
							// screws to 0.1. The chance is 5% each with neither defence flag, 1.5%
							// with only bougyo_up1 and none with bougyo_up2. Bonus battleship
							// shells scale this by 0.02, down to 0.1% each.
							if(Vector3.Distance(transform.position,g_fire_target.transform.position-g_fire_target.transform.forward*65)<17){
								float bonus_rate=1.0f;
								if(bonus_battleship_houdan==1){
									bonus_rate=0.02f;
								}
								if(game_manager.gamegod_bougyo_up2!=1){
									if(game_manager.gamegod_bougyo_up1!=1){
										if(Random.value<0.05f*bonus_rate){
											sngt.ship_steering_factor=0.1f;
										}
										
										if(Random.value<0.05f*bonus_rate){
											sngt.ship_screw_factor=0.1f;
										}
									}else{
										if(Random.value<0.015f*bonus_rate){
											sngt.ship_steering_factor=0.1f;
										}
										
										if(Random.value<0.015f*bonus_rate){
											sngt.ship_screw_factor=0.1f;
										}								
									}
								}
							}
						}


					}else if(bonus_hit==1){
						// Carrier damage ignores flight time and defence bonuses. The miss is
						// measured to the carrier hit, which is now the target.
						error_distance=Vector3.Distance(transform.position,g_fire_target.transform.position);
						if(error_distance<22){
							delta_HP=120.0f * Random.value;
							hit_carrier_control.carrier_HP-=delta_HP;
						}else{
							delta_HP=50 * Random.value;
							hit_carrier_control.carrier_HP-=delta_HP;
						}


					}


					// The miss is split by the angle between the bearing to the target now and at
					// launch. With error 30 and a 0° difference, distance_x is -30 and distance_z
					// is 0. Multiplying by 3.1415/180 converts degrees to radians.
					float distance_x=-1*error_distance*Mathf.Cos((Quaternion.LookRotation(g_fire_target.transform.position-transform.position).eulerAngles.y-initial_y_angle)*3.1415f/180);
					float distance_z=-1*error_distance*Mathf.Sin((Quaternion.LookRotation(g_fire_target.transform.position-transform.position).eulerAngles.y-initial_y_angle)*3.1415f/180);

					// The third argument is 1 for an explosion and 0 for a splash.
					_gamemaster_class.Houdan_data_push(myship_identify,20,1,delta_HP,error_distance,initial_fire_distance,distance_x,distance_z);


					bonus_hit=0;
					not_bonus_nomal_game_hit=0;
				}else{
					// A splash is reported with zero damage and the same miss split.
					Instantiate (prefab_water_pile, transform.position+new Vector3(0,3,0), Quaternion.LookRotation(new Vector3(transform.position.x,1000000,transform.position.z)));

					delta_HP=0;
					float distance_x=-1*error_distance*Mathf.Cos((Quaternion.LookRotation(g_fire_target.transform.position-transform.position).eulerAngles.y-initial_y_angle)*3.1415f/180);
					float distance_z=-1*error_distance*Mathf.Sin((Quaternion.LookRotation(g_fire_target.transform.position-transform.position).eulerAngles.y-initial_y_angle)*3.1415f/180);
					
					_gamemaster_class.Houdan_data_push(myship_identify,20,0,delta_HP,error_distance,initial_fire_distance,distance_x,distance_z);
				}
				if(myship_identify==0 && bonus_battleship_houdan==0 && enemy_houdan_trace_active==1){

					// The shell holding the trace detaches it and parks it at y -10000, below the
					// -9000 test, so the next enemy shell can take it.
					g_enemy_houdan_trace.transform.parent=null;
					g_enemy_houdan_trace.transform.position=new Vector3(0,-10000,0);
				}
				// The object lingers five seconds before removal; the trace has already been
				// released above.
				Destroy (this.gameObject,5.0f);
			}
		}

	}



}
