/*
 * Aims one gun mount of a battleship at a fixed target object, counts down a three-second reload
 * while the target sits inside the mount's firing arc, then spawns a muzzle effect and one or
 * three shell prefabs at a ballistic elevation with random aim error. Start sorts the mount into
 * front first, front second or rear by its local z, and picks target and ammunition by whether the
 * parent is named myyamato. Each frame reads error rates, fire control and a decimal-coded damage
 * value from the parent's ship_navigate. On the own ship it writes ammunition counts and bit flags
 * back into that ship_navigate and into UI texts. A damaged mount stops aiming and is turned once
 * to a random orientation.
 */
using UnityEngine;
using UnityEngine.UI;

public class houtou_control : MonoBehaviour {

	public  GameObject g_canon, g_fire_target;
	public  GameObject g_parent_battleship, g_yamato_houtou_cover;
	public  GameObject prefab_fire_particle;
	public  GameObject prefab_enemy_houdan;
	public  GameObject prefab_iowa_houtou_cover;
	public GameObject g_iowa_houtou_cover;

	public Quaternion limit_quaternion;
	public float running_time;
    public float fire_time;
	public float gravity_acceleration;
	public float houdan_initial_speed;
	public float upper_angle_degree;
	public float houtou_y_angle;
	public float houtou_y_eulerAngle;
	public float fire_distance;
	public float upper_angle;
	public float upper_height;
	public float inner_asin;
	public float expected_move_distance;
	public int myship_identify;
	public int rear_identify;
    public int front_houtou_houdan_num;
    public int rear_houtou_houdan_num;
    public float initial_angle;
    public float enemy_ship_speed;
	public int front_battery_order;
	public Text ui_text_1st_battery;
	public Text ui_text_2nd_battery;
	public Text ui_text_3rd_battery;

	/// <summary>
	/// Starting shell counts: 5 per mount on the own ship and 30 on enemy ships. On the own ship,
	/// the first frame replaces them with ship_navigate's initial counts.
	/// </summary>
	public const int MY_HOUDAN_NUMBER_PER_CANON = 5;
	public const int ENEMY_HOUDAN_NUMBER_PER_CANON = 30;
	public const int ENEMY_HOUDAN_NUMBER_UP_PER_CANON = 50;

	/// <summary>
	/// Spread for the two extra shells of a triple shot: each axis gets TRIPLE_GUN_ERROR_ANGLE_MAX
	/// × (0.5 − Random.value) × triple_gun_error_factor degrees, so ±2.5 × factor.
	/// </summary>
	public const float TRIPLE_GUN_ERROR_ANGLE_MAX = 5f;
	/// <summary>
	/// Set later in each frame to 3 (front) or 4 (rear) when in arc with ammunition, and to 0
	/// otherwise. The flag code near the top of Update reads it first, so ship_navigate's bits
	/// follow the previous frame's value.
	/// </summary>
	public int  myship_houtou_status;
	private ship_navigate sngt;
	/// <summary>
	/// gunN_fail records which position this instance found damaged. thisgun_fail stops aiming and
	/// firing. gun_fail_model_enable limits the random wreck rotation to a single time.
	/// </summary>
	private int gun1_fail, gun2_fail, gun3_fail, thisgun_fail, gun_fail_model_enable;
	private int triple_shot;
	private float triple_gun_error_factor;

	// Use this for initialization
	void Start () {

		// g_canon's local x angle receives the shell elevation, and its forward sets the muzzle
		// point and the shell direction.
		g_canon = this.gameObject.transform.FindChild( "yamato main cannon rev4 151014" ).gameObject;
		g_parent_battleship = this.transform.parent.gameObject;
		g_yamato_houtou_cover = this.gameObject.transform.FindChild("yamato_houtou 151109 R4").gameObject;
		if(g_yamato_houtou_cover == null){
			Debug.Log("can'd find child houtou cover");
		}
		initial_angle = this.transform.eulerAngles.y;
		myship_identify = 0;
		// Only a parent named exactly myyamato counts as the own ship. Any other name makes this
		// an enemy mount that aims at the myyamato object itself.
		if(g_parent_battleship.transform.name == "myyamato"){
			myship_identify = 1;
		}
		if(myship_identify == 0){
			// enemy_battleship
			g_fire_target = GameObject.Find("myyamato");
			// This starting speed of 10 feeds the first shot's lead. Later shots replace it with
			// the target's move_speed. The own ship keeps 0, so its lead is always zero.
			enemy_ship_speed = 10f;
            front_houtou_houdan_num = ENEMY_HOUDAN_NUMBER_PER_CANON;
            rear_houtou_houdan_num = ENEMY_HOUDAN_NUMBER_PER_CANON;
        }else{
			// my_yamato_battleship
			g_fire_target = GameObject.Find ("myyamato_fire_target_null");
			enemy_ship_speed = 0f;
            front_houtou_houdan_num = MY_HOUDAN_NUMBER_PER_CANON;
            rear_houtou_houdan_num = MY_HOUDAN_NUMBER_PER_CANON;
        }
		sngt = g_parent_battleship.GetComponent<ship_navigate> ();
		triple_gun_error_factor = 1f;
		rear_identify = 0;
		// Local z sets the role: below 0 is rear, above 25 is front first, and 0 to 25 is front
		// second. A rear mount leaves front_battery_order at its default 0, so later code tests
		// rear_identify first.
		if(this.transform.localPosition.z < 0){
			// rear_battery
			rear_identify = 1;
		}else if(this.transform.localPosition.z > 25){
			// front_1st_battery
            front_battery_order = 0;
		}else{
			// front_2nd_battery
            front_battery_order = 1;
        }
		gun1_fail = 0;
		gun2_fail = 0;
		gun3_fail = 0;
		thisgun_fail = 0;
		gun_fail_model_enable = 1;
        triple_shot = 0;
		running_time = 0;
		fire_time = 3;
		gravity_acceleration = 5;
		houdan_initial_speed = 100;
		upper_height = 240;
		limit_quaternion = this.transform.rotation;
		// The UI texts are touched only on the own ship, so the three Text fields need assigning
		// only there.
		if(myship_identify == 1){
			if(rear_identify == 0){
				if(front_battery_order == 0 ){
					ui_text_1st_battery.text = front_houtou_houdan_num.ToString ();
				}else{
					ui_text_2nd_battery.text = front_houtou_houdan_num.ToString ();
				}
			}else{
				ui_text_3rd_battery.text = rear_houtou_houdan_num.ToString ();
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		// running_time stays 0 only until the increment below, so this block runs on the first
		// frame. A zero deltaTime would let it run again.
		if(running_time == 0){
			int myship = g_parent_battleship.GetComponent<ship_navigate> ().myship;
			// When ship_navigate.myship is 1, the yamato cover is replaced by an iowa cover
			// instance parented to this mount. The mount then moves to a fixed local position for
			// its role.
			if(myship == 1){
				g_iowa_houtou_cover = (GameObject)Instantiate(prefab_iowa_houtou_cover,this.transform.position,this.transform.rotation);
				g_iowa_houtou_cover.transform.parent = this.transform;
				Destroy(g_yamato_houtou_cover);
				if(rear_identify == 0){
					if(front_battery_order == 0){
						this.transform.localPosition = new Vector3(0,7.26f,35.9f);
					} else {
						this.transform.localPosition = new Vector3(0,8.37f,23.4f);
					}
				}else{
					this.transform.localPosition = new Vector3(0,7.34f,-39.93f);
				}
			}
            // On the own ship, ammunition comes from ship_navigate's per-mount initial counts and
            // overrides the value set in Start. The remaining count and the UI are seeded from it.
            if (myship_identify == 1){
                if (rear_identify == 0){
                    if (front_battery_order == 0){
                        front_houtou_houdan_num = sngt.houtou_1st_houdan_initial;
                        sngt.houtou_1st_houdan_remain = front_houtou_houdan_num;
                        ui_text_1st_battery.text = front_houtou_houdan_num.ToString();
                    }
                    else{
                        front_houtou_houdan_num = sngt.houtou_2nd_houdan_initial;
                        sngt.houtou_2nd_houdan_remain = front_houtou_houdan_num;
                        ui_text_2nd_battery.text = front_houtou_houdan_num.ToString();
                    }
                }
                else{
					rear_houtou_houdan_num = sngt.houtou_3rd_houdan_initial;
                    sngt.houtou_3rd_houdan_remain = rear_houtou_houdan_num;
                    ui_text_3rd_battery.text = rear_houtou_houdan_num.ToString();
                }
            }
        }
        running_time += Time.deltaTime;

		if(thisgun_fail != 1){
			//　故障が起きてないなら
			this.transform.rotation = Quaternion.LookRotation(g_fire_target.transform.position - this.transform.position);
			// この主砲の角度マイナス船体の角度を求めることにより、何度船体の向きに傾いてるか表現する。
			houtou_y_angle = Mathf.DeltaAngle(this.transform.eulerAngles.y, g_parent_battleship.transform.eulerAngles.y);
		}
		// These values are read fresh from the parent every frame. canon_houtou_ship_status is a
		// local copy, so the subtractions below never change the ship's own value.
		float all_fire_control = g_parent_battleship.GetComponent<ship_navigate> ().all_fire_control;
		float enemy_fire_system_error_rate_x = g_parent_battleship.GetComponent<ship_navigate> ().enemy_fire_system_error_rate_x;
		float enemy_fire_system_error_rate_y = g_parent_battleship.GetComponent<ship_navigate> ().enemy_fire_system_error_rate_y;
		float enemy_canon_error_rate = g_parent_battleship.GetComponent<ship_navigate> ().enemy_canon_error_rate;
		float my_canon_error_rate = g_parent_battleship.GetComponent<ship_navigate> ().my_canon_error_rate;
		int canon_houtou_ship_status =  g_parent_battleship.GetComponent<ship_navigate> ().canon_houtou_ship_status;
		// canon_houtou_ship_status packs damage as decimal digits: hundreds for rear, tens for
		// front second, and a ones digit of exactly 1 for front first. The higher digits are
		// peeled off in turn, e.g. 111 → 11 → 1, so each test sees only its own digit.
		if( thisgun_fail != 1){
			if(rear_identify == 1){
				// ３番主砲なら
				if( canon_houtou_ship_status > 99 ){
					gun3_fail = 1;
					thisgun_fail = 1;
					canon_houtou_ship_status -= 100;
				}
				if(myship_identify ==1 ) {
					if( gun3_fail == 1) {
                        ui_text_3rd_battery.text = "Fail";
                        sngt.houtou_3rd_houdan_remain = 0;
                    }
					// Shared flags: 4 is rear, 2 is front second, 1 is front first. AND with 3
					// clears bit 4 and keeps the other two; OR with 4 sets it.
					if(myship_houtou_status == 0 || gun3_fail == 1) {
							sngt.myship_houtou_status = sngt.myship_houtou_status & 3;
					} else {
							sngt.myship_houtou_status = sngt.myship_houtou_status | 4;
					}
				}
			}
			// For front mounts this drops the hundreds digit. After the rear block it is already
			// gone.
			if( canon_houtou_ship_status > 99 ){
				canon_houtou_ship_status -= 100;
			}
			if(rear_identify == 0 && front_battery_order == 1) {
				// 前部２番主砲なら
				if( canon_houtou_ship_status > 9){
					gun2_fail = 1;
					thisgun_fail = 1;
					canon_houtou_ship_status -= 10;
				}
				if(myship_identify ==1 ) {
					if( gun2_fail == 1) {
                        ui_text_2nd_battery.text = "Fail";
                        sngt.houtou_2nd_houdan_remain = 0;
                    }
					if(myship_houtou_status == 0 || gun2_fail == 1) {
						// AND with 5 clears only bit 2.
						sngt.myship_houtou_status = sngt.myship_houtou_status & 5;
					} else {
						sngt.myship_houtou_status = sngt.myship_houtou_status | 2;
					}
				}
			}
			// Drops the tens digit for mounts that are not front second, so only the ones digit
			// remains.
			if( canon_houtou_ship_status > 9){
				canon_houtou_ship_status -= 10;
			}
			if(rear_identify == 0 && front_battery_order == 0) {
				// 前部１番主砲なら
				if( canon_houtou_ship_status == 1){
					gun1_fail = 1;
					thisgun_fail = 1;
				}
				if(myship_identify ==1 ) {
					if( gun1_fail == 1){
						ui_text_1st_battery.text = "Fail";
						sngt.houtou_1st_houdan_remain = 0;
                    }
					if(myship_houtou_status == 0 || gun1_fail == 1) {
						// AND with 6 clears only bit 1.
						sngt.myship_houtou_status = sngt.myship_houtou_status & 6;
					} else {
						sngt.myship_houtou_status = sngt.myship_houtou_status | 1;
					} 
				}
			}

			if(rear_identify == 0) {
				// 前部主砲のどれかなら
				if(front_houtou_houdan_num <= 0) {
					myship_houtou_status = 0;
				}
				// The reload timer only runs while the target is inside this arc, so time spent
				// out of arc pauses it.
				if(houtou_y_angle > -130 && houtou_y_angle < 130){
					// 船首方向から前後130度の範囲に敵がいれば射撃を許可。
					limit_quaternion = this.transform.rotation;
					fire_time -= Time.deltaTime;
					if(myship_identify == 1 && front_houtou_houdan_num > 0) {
						myship_houtou_status = 3;
					}
					// A shot needs the reload expired, ship-wide all_fire_control above 5, and
					// ammunition left. The inner test repeats the damage check for this position.
					if(fire_time < 0 && all_fire_control> 5 && front_houtou_houdan_num > 0){
						// enemy fire simuration
						if((gun1_fail == 0 && front_battery_order == 0) || (gun2_fail == 0 && front_battery_order == 1)) {
							// 故障してない1番ないし２番主砲なら
							fire_time = 3;
							// An all_gun_fire_status of 1 requests a triple shot.
							triple_shot =  g_parent_battleship.GetComponent<ship_navigate> ().all_gun_fire_status;
							front_houtou_houdan_num--;
							fire_distance = Vector3.Distance(this.transform.position, g_fire_target.transform.position);
							// ここで相対速度をもとめる。
							expected_move_distance = enemy_ship_speed *fire_distance/houdan_initial_speed;
							if(myship_identify == 0){
								// enemy error increase by distance
								triple_gun_error_factor = 	enemy_canon_error_rate * 10;
								// The speed is refreshed after the lead above, so each enemy shot
								// leads with the speed read at its previous shot.
								enemy_ship_speed = g_fire_target.GetComponent<ship_navigate> ().move_speed;
								// Per-axis error is distance × (bias rate + canon rate × (0.5 −
								// Random.value)). At distance 1000 with canon rate 0.02, the
								// random part is ±10 units on top of a fixed 1000 × bias.
								Vector3 random_error = new Vector3(fire_distance*(enemy_fire_system_error_rate_x + enemy_canon_error_rate * (0.5f - Random.value)),0 ,fire_distance*(enemy_fire_system_error_rate_y + enemy_canon_error_rate * (0.5f - Random.value)) );
								Vector3 target_position_random_error = g_fire_target.transform.position + random_error + g_fire_target.transform.forward * expected_move_distance;
								this.transform.rotation = Quaternion.LookRotation(target_position_random_error - this.transform.position) ;
								// The distance is recomputed to the offset, led point, so the
								// elevation matches where the mount now points.
								fire_distance = Vector3.Distance(this.transform.position, g_fire_target.transform.position + g_fire_target.transform.forward * expected_move_distance + random_error);
							} else {
								// my error increase by distance
								triple_gun_error_factor = 	my_canon_error_rate * 20 + 0.1f;
								// Own shots have no fixed bias, only a random spread that grows
								// with distance.
								Vector3 random_error = new Vector3(fire_distance * my_canon_error_rate * (0.5f - Random.value),0 ,fire_distance * my_canon_error_rate *(0.5f - Random.value) );
								fire_distance = Vector3.Distance(this.transform.position, g_fire_target.transform.position + g_fire_target.transform.forward * expected_move_distance + random_error);
								this.transform.rotation = Quaternion.LookRotation(g_fire_target.transform.position + random_error - this.transform.position) ;
                                if (front_battery_order == 0){
                                    ui_text_1st_battery.text = front_houtou_houdan_num.ToString();
                                    sngt.houtou_1st_houdan_remain = front_houtou_houdan_num;
                                }
                                else{
                                    ui_text_2nd_battery.text = front_houtou_houdan_num.ToString();
                                    sngt.houtou_2nd_houdan_remain = front_houtou_houdan_num;
                                }
                            }
							// 砲弾の落下角度を算定
							inner_asin = gravity_acceleration*fire_distance/(houdan_initial_speed*houdan_initial_speed);
							// しかし入力範囲が+1 -1にはすれば-9.8などにはならないはず
							if(inner_asin > 1){
								inner_asin = 1;
							}
							upper_angle = 0.5f*Mathf.Asin(inner_asin);
							// In the example, 1000 × tan(0.2618) ≈ 268. This code only stores the
							// value in the public field.
							upper_height = fire_distance * Mathf.Tan(upper_angle);
							// 3.1415 stands in for π in the radian-to-degree conversion.
							upper_angle_degree = upper_angle * 180/3.1415f;
							// エバオレションの角度を仰角になるように。
							g_canon.transform.localEulerAngles = new Vector3(-1f * upper_angle_degree,g_canon.transform.localEulerAngles.y,g_canon.transform.localEulerAngles.z);
							// 主方向を向かせた直後に射撃
							GameObject firing_object = (GameObject)Instantiate(prefab_fire_particle,g_canon.transform.position + g_canon.transform.forward*9.2f,g_canon.transform.rotation);
							Instantiate(prefab_enemy_houdan, firing_object.transform.position , firing_object.transform.rotation);
							// The count test runs after the first decrement. Ammunition 4 becomes
							// 3, passes, and ends at 1 with three shells fired. Ammunition 3
							// becomes 2, fails, and fires one shell.
							if(triple_shot == 1 && front_houtou_houdan_num >= 3){
								front_houtou_houdan_num -= 2;
								// Each Rotate jitters firing_object, and the second adds onto the
								// first, so the third shell's spread is cumulative.
								firing_object.transform.Rotate(new Vector3(TRIPLE_GUN_ERROR_ANGLE_MAX * (0.5f - Random.value) * triple_gun_error_factor,TRIPLE_GUN_ERROR_ANGLE_MAX * (0.5f - Random.value) * triple_gun_error_factor,TRIPLE_GUN_ERROR_ANGLE_MAX * (0.5f - Random.value) * triple_gun_error_factor));
								// With y in degrees (0.0174 ≈ π/180), (2 cos y, 0, −2 sin y) is
								// perpendicular to the barrel's horizontal heading (sin y, cos y).
								// The extra shells therefore sit 2 units to either side.
								Instantiate(prefab_fire_particle,firing_object.transform.position + new Vector3(2f*Mathf.Cos(0.0174f*g_canon.transform.rotation.eulerAngles.y),0,-2f*Mathf.Sin(0.0174f*g_canon.transform.rotation.eulerAngles.y)),firing_object.transform.rotation);
								Instantiate(prefab_enemy_houdan, firing_object.transform.position + new Vector3(2f*Mathf.Cos(0.0174f*g_canon.transform.rotation.eulerAngles.y),0,-2f*Mathf.Sin(0.0174f*g_canon.transform.rotation.eulerAngles.y)) , firing_object.transform.rotation);
								firing_object.transform.Rotate(new Vector3(TRIPLE_GUN_ERROR_ANGLE_MAX * (0.5f - Random.value) * triple_gun_error_factor,TRIPLE_GUN_ERROR_ANGLE_MAX * (0.5f - Random.value) * triple_gun_error_factor,TRIPLE_GUN_ERROR_ANGLE_MAX * (0.5f - Random.value) * triple_gun_error_factor));
								Instantiate(prefab_fire_particle,firing_object.transform.position + new Vector3(-2f*Mathf.Cos(0.0174f*g_canon.transform.rotation.eulerAngles.y),0,2f*Mathf.Sin(0.0174f*g_canon.transform.rotation.eulerAngles.y)),firing_object.transform.rotation);
								Instantiate(prefab_enemy_houdan, firing_object.transform.position + new Vector3(-2f*Mathf.Cos(0.0174f*g_canon.transform.rotation.eulerAngles.y),0,2f*Mathf.Sin(0.0174f*g_canon.transform.rotation.eulerAngles.y)) , firing_object.transform.rotation);
							}
							// The UI and remaining count are refreshed again because a triple shot
							// deducted two more.
							if(front_battery_order == 0 && myship_identify == 1) {
								ui_text_1st_battery.text = front_houtou_houdan_num.ToString();
								sngt.houtou_1st_houdan_remain = front_houtou_houdan_num;
							}else if(front_battery_order == 1 && myship_identify == 1) {
								ui_text_2nd_battery.text = front_houtou_houdan_num.ToString();
								sngt.houtou_2nd_houdan_remain = front_houtou_houdan_num;
							}
						}
					} // enemy fire
				} else {
					// １３０度以上ずれているならずれている分を相殺するように戻る。
					if(houtou_y_angle > 130){
						// Out of arc, the mount yaw is offset from the hull by a fixed rule: 150 →
						// 2.6 × (150 − 180) = −78, and 180 → 0. Exactly ±130 matches neither
						// branch and keeps the previous value.
						houtou_y_eulerAngle = 2.6f * (houtou_y_angle - 180);
					}
					if(houtou_y_angle < -130){
						houtou_y_eulerAngle = 2.6f * (houtou_y_angle + 180);
					}
					// This pose lasts only until the next frame's LookRotation re-aims the mount
					// and recomputes houtou_y_angle.
					this.transform.eulerAngles = new Vector3(0,houtou_y_eulerAngle + g_parent_battleship.transform.eulerAngles.y ,0);
					if(myship_identify == 1) {
						myship_houtou_status = 0;
					}
				}
				
			} // battery 12
			else {
				//  後部主砲なら
				if(rear_houtou_houdan_num <= 0) {
					myship_houtou_status = 0;
				}

				// The rear mount fires when the target is more than 50° off the hull heading on
				// either side.
				if(houtou_y_angle < -50 || houtou_y_angle > 50){
					// 船尾方向から前後130度の範囲に敵がいれば射撃を許可。
					limit_quaternion = this.transform.rotation;
					fire_time -= Time.deltaTime;
					if(myship_identify == 1 && rear_houtou_houdan_num > 0) {
						myship_houtou_status = 4;
					}
					// The rear branch checks its own damage flag here, then runs the same shot
					// sequence as the front branch using rear_houtou_houdan_num.
					if(fire_time < 0 && all_fire_control> 5 && rear_houtou_houdan_num > 0 && gun3_fail == 0){
						// enemy fire simuration
						// ここは後部主砲用
						fire_time = 3;
						triple_shot =  g_parent_battleship.GetComponent<ship_navigate> ().all_gun_fire_status;
						rear_houtou_houdan_num--;
						fire_distance = Vector3.Distance(this.transform.position, g_fire_target.transform.position);
						// ここで相対速度をもとめる。
						expected_move_distance = enemy_ship_speed *fire_distance/houdan_initial_speed;
						if(myship_identify == 0){
							// enemy error increase by distance
							triple_gun_error_factor = 	enemy_canon_error_rate * 10;
							enemy_ship_speed = g_fire_target.GetComponent<ship_navigate> ().move_speed;
							Vector3 random_error = new Vector3(fire_distance*(enemy_fire_system_error_rate_x + enemy_canon_error_rate * (0.5f - Random.value)),0 ,fire_distance*(enemy_fire_system_error_rate_y + enemy_canon_error_rate * (0.5f - Random.value)) );
							Vector3 target_position_random_error = g_fire_target.transform.position + random_error + g_fire_target.transform.forward * expected_move_distance;
							this.transform.rotation = Quaternion.LookRotation(target_position_random_error - this.transform.position) ;
							fire_distance = Vector3.Distance(this.transform.position, g_fire_target.transform.position + g_fire_target.transform.forward * expected_move_distance + random_error);
						} else {
							// my error increase by distance
							triple_gun_error_factor = 	my_canon_error_rate * 20 + 0.1f;
							Vector3 random_error = new Vector3(fire_distance * my_canon_error_rate * (0.5f - Random.value),0 ,fire_distance * my_canon_error_rate *(0.5f - Random.value) );
							fire_distance = Vector3.Distance(this.transform.position, g_fire_target.transform.position + g_fire_target.transform.forward * expected_move_distance + random_error);
							this.transform.rotation = Quaternion.LookRotation(g_fire_target.transform.position + random_error - this.transform.position) ;
							// The own-ship count and UI are updated once here and again after any
							// triple-shot deduction.
							ui_text_3rd_battery.text = rear_houtou_houdan_num.ToString();
							sngt.houtou_3rd_houdan_remain = rear_houtou_houdan_num;
						}
						// 砲弾の落下角度を算定
						inner_asin = gravity_acceleration*fire_distance/(houdan_initial_speed*houdan_initial_speed);
						// しかし入力範囲が+1 -1にはすれば-9.8などにはならないはず
						if(inner_asin > 1){
							inner_asin = 1;
						}
						upper_angle = 0.5f*Mathf.Asin(inner_asin);
						upper_height = fire_distance * Mathf.Tan(upper_angle);
						upper_angle_degree = upper_angle * 180/3.1415f;
						// エバオレションの角度を仰角になるように。
						g_canon.transform.localEulerAngles = new Vector3(-1f * upper_angle_degree,g_canon.transform.localEulerAngles.y,g_canon.transform.localEulerAngles.z);
						// 主方向を向かせた直後に射撃
						GameObject firing_object = (GameObject)Instantiate(prefab_fire_particle,g_canon.transform.position + g_canon.transform.forward*9.2f,g_canon.transform.rotation);
						Instantiate(prefab_enemy_houdan, firing_object.transform.position , firing_object.transform.rotation);
						// The same after-decrement rule applies as at the front: 4 shells leave 1,
						// while 3 shells allow only a single shot.
						if(triple_shot == 1 && rear_houtou_houdan_num >= 3){
							rear_houtou_houdan_num -= 2;
							firing_object.transform.Rotate(new Vector3(TRIPLE_GUN_ERROR_ANGLE_MAX * (0.5f - Random.value) * triple_gun_error_factor,TRIPLE_GUN_ERROR_ANGLE_MAX * (0.5f - Random.value) * triple_gun_error_factor,TRIPLE_GUN_ERROR_ANGLE_MAX * (0.5f - Random.value) * triple_gun_error_factor));
							Instantiate(prefab_fire_particle,firing_object.transform.position + new Vector3(2f*Mathf.Cos(0.0174f*g_canon.transform.rotation.eulerAngles.y),0,-2f*Mathf.Sin(0.0174f*g_canon.transform.rotation.eulerAngles.y)),firing_object.transform.rotation);
							Instantiate(prefab_enemy_houdan, firing_object.transform.position + new Vector3(2f*Mathf.Cos(0.0174f*g_canon.transform.rotation.eulerAngles.y),0,-2f*Mathf.Sin(0.0174f*g_canon.transform.rotation.eulerAngles.y)) , firing_object.transform.rotation);
							firing_object.transform.Rotate(new Vector3(TRIPLE_GUN_ERROR_ANGLE_MAX * (0.5f - Random.value) * triple_gun_error_factor,TRIPLE_GUN_ERROR_ANGLE_MAX * (0.5f - Random.value) * triple_gun_error_factor,TRIPLE_GUN_ERROR_ANGLE_MAX * (0.5f - Random.value) * triple_gun_error_factor));
							Instantiate(prefab_fire_particle,firing_object.transform.position + new Vector3(-2f*Mathf.Cos(0.0174f*g_canon.transform.rotation.eulerAngles.y),0,2f*Mathf.Sin(0.0174f*g_canon.transform.rotation.eulerAngles.y)),firing_object.transform.rotation);
							Instantiate(prefab_enemy_houdan, firing_object.transform.position + new Vector3(-2f*Mathf.Cos(0.0174f*g_canon.transform.rotation.eulerAngles.y),0,2f*Mathf.Sin(0.0174f*g_canon.transform.rotation.eulerAngles.y)) , firing_object.transform.rotation);
						}
						if(myship_identify == 1){
                            ui_text_3rd_battery.text = rear_houtou_houdan_num.ToString();
                            sngt.houtou_3rd_houdan_remain = rear_houtou_houdan_num;
                        }
                    } // enemy fire
				} else {
					// 船首方向から５０度以内なら
					if(houtou_y_angle > 180){
						houtou_y_angle -= 360;
					}
					if(houtou_y_angle < -180){
						houtou_y_angle += 360;
					}
					// Within 50° of the hull heading, the yaw is 2.6 × angle ± 180 relative to the
					// hull: 20 → 232, −20 → −232, 0 → 180.
					if(houtou_y_angle >= 0){
						houtou_y_eulerAngle = 2.6f * houtou_y_angle  + 180;
					}
					if(houtou_y_angle < 0){
						houtou_y_eulerAngle = 2.6f * houtou_y_angle  - 180;
					}
					if(myship_identify == 1) {
						myship_houtou_status = 0;
					}
					this.transform.eulerAngles =  new Vector3(0,houtou_y_eulerAngle + g_parent_battleship.transform.eulerAngles.y,0);

				}
			} // battery 3
		} else {
			// 故障が起きていたら
			if( gun_fail_model_enable == 1 && thisgun_fail == 1){
				// 故障が起きているうえにまだブレブレにしていなかったら
				gun_fail_model_enable = 0;
				
				// This runs on the frame after damage is found, because thisgun_fail is set in the
				// other branch. Aiming is skipped from then on, so this random orientation stays.
				this.transform.localEulerAngles = new Vector3(360f*Random.value,360f*Random.value,360f*Random.value);
			}
		}
	}
}
