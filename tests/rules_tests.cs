// The rules the jobs rest on, related cases grouped: shell damage and hull spheres, turret arcs and
// failure digits, the shells split over the turrets, the results screen's averages and unlocks, the
// bonus results, GameMaster, the AI levels, rams and the battle's end controls, the mended slips.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class rules_tests {

	/// <summary>
	/// The three turret shell-count labels, in turret order; each battery assertion compares
	/// play.text over this array with a three-element array in the same order.
	/// </summary>
	static readonly string[] batteries = { "Text_1st_battery", "Text_2nd_battery", "Text_3rd_battery" };

	// A battle whose player's ship has been brought to a stop with the speed stick.
	static ship_navigate stopped_player (int seed, params string[] settings) {
		// The shell setting goes first, and any extra settings passed in follow it as
		// name-and-value strings.
		play.battle (seed, new[] { "gamegod_this_battle_houdan 90" }.Concat (settings).ToArray ());
		// Holding Vertical2 at -1 for 4.5 seconds and then releasing it to 0 is what leaves the
		// ship at rest, so shots aimed at its position arrive there.
		play.run ("axis Vertical2 -1", "run 4.5", "axis Vertical2 0");
		return play.ship ("myyamato");
	}

	// A shell from far off that comes down on the centre of the ship after about `seconds`, on an
	// arc from level ground, or from 200 above straight up when the arc can't last that long.
	static enemy_houdan shell_down_on (Transform ship, float seconds) {
		// Every shell is aimed at a point 10 above the ship's origin.
		Vector3 centre = ship.position + new Vector3 (0f, 10f, 0f);
		// At 40 seconds or more, sin = seconds / 40 would reach 1 or more, so the shell starts 190
		// above the aim point instead, with its second point straight above it.
		if (seconds >= 40f) {
			play.shell (centre + new Vector3 (0f, 190f, 0f), centre + new Vector3 (0f, 1000f, 0f));
		} else {
			// The launch angle grows with the wanted time, and sin stays below 1 on this branch,
			// so the square root is real; 10 seconds gives sin 0.25 and cos about 0.968.
			float sin = seconds / 40f, cos = (float)System.Math.Sqrt (1f - sin * sin);
			// The start lies level with the aim point along +x, 100 × seconds × cos away; 10
			// seconds puts it about 968 units off.
			Vector3 from = centre + new Vector3 (100f * seconds * cos, 0f, 0f);
			// The second point turns the shot back toward the ship along -x and tilts it up by the
			// launch angle.
			play.shell (from, from + new Vector3 (-cos, sin, 0f));
		}
		// A short run lets the new shell appear; the last enemy_houdan returned is then taken as
		// that shell.
		play.run ("run 0.1");
		enemy_houdan shell = Object.FindObjectsOfType<enemy_houdan> ().Last ();
		// Frames are stepped one at a time until one_shot_enable leaves 1, so callers read the
		// shell's damage fields after it has struck.
		while (play.field<int> (shell, "one_shot_enable") == 1) {
			Host.PlayFrame (Program.FRAME);
		}
		return shell;
	}

	// A level shot across the hull, at `along` units along its axis, passing 8 above the centre.
	static void shot_across (Transform ship, float along) {
		// The crossing point lies `along` units along the ship's forward axis and 13.6 above its
		// origin.
		Vector3 crossing = ship.position + ship.forward * along + new Vector3 (0f, 13.6f, 0f);
		// The shot starts 150 to the ship's right and ends 150 to its left, so it crosses the hull
		// square to its axis.
		play.shell (crossing + ship.right * 150f, crossing - ship.right * 150f);
		// Running 2.5 seconds gives the shot time to cross before HP is compared.
		play.run ("run 2.5");
	}

	[Fact]
	public void shell_damage_falls_and_rises_with_flight_time_and_defences_cut_it () {
		// Each case is a flight time with bounds for distance_damage_factor: 2 s gives 2.0–2.1, 10
		// s exactly 0.45, 20 s 1.7–1.85, and 42 s (the vertical branch) 5. The factor therefore
		// dips at middling times and climbs again.
		foreach ((float seconds, float low, float high) in new[] { (2f, 2.0f, 2.1f), (10f, 0.45f, 0.45f), (20f, 1.7f, 1.85f), (42f, 5f, 5f) }) {
			// Each case gets a fresh stopped battle, so earlier shells can't change the result.
			enemy_houdan shell = shell_down_on (stopped_player (1).transform, seconds);
			Assert.InRange (play.field<float> (shell, "distance_damage_factor"), low, high);
		}
		// Each defence set adds one upgrade to the one before it: none, bougyo_up1, then
		// bougyo_up2, then ads_privilege3 at 72.
		float[] damage = new[] { new string[0], new[] { "gamegod_bougyo_up1 1" }, new[] { "gamegod_bougyo_up1 1", "gamegod_bougyo_up2 1" },
			new[] { "gamegod_bougyo_up1 1", "gamegod_bougyo_up2 1", "gamegod_ads_privilege3 72" } }
			.Select (defences => play.field<float> (shell_down_on (stopped_player (1, defences).transform, 10f), "delta_HP")).ToArray ();
		Assert.True (damage[0] > 0f);
		// The damage ratios to the undefended hit, rounded to 3 places, show each upgrade
		// multiplying damage by 0.7: 0.7, 0.7² = 0.49 and 0.7³ = 0.343.
		Assert.Equal (new[] { 0.7f, 0.49f, 0.343f }, damage.Skip (1).Select (d => (float)System.Math.Round (d / damage[0], 3)));
	}

	[Fact]
	public void battleship_and_carrier_hulls_are_rows_of_spheres () {
		ship_navigate me = stopped_player (1);
		// Shots at 0 and 75 astern hit, while 70 ahead and 85 astern miss. The battleship's
		// spheres therefore reach farther aft than forward.
		foreach ((float along, bool hit) in new[] { (0f, true), (70f, false), (-75f, true), (-85f, false) }) {
			float hp = me.ship_HP;
			shot_across (me.transform, along);
			// Any drop in ship_HP counts as a hit.
			Assert.Equal (hit, me.ship_HP < hp);
		}
		// Bonus stage 10 brings in the enemy_carrier objects.
		play.battle (1, "gamegod_this_battle_houdan 90", "gamegod_bonus_stage 10");
		carrier_control carrier = play.find<carrier_control> ("enemy_carrier_3");
		// The carrier's spheres cover 70 ahead but not 85 astern, unlike the battleship's.
		foreach ((float along, bool hit) in new[] { (70f, true), (-85f, false) }) {
			float hp = carrier.carrier_HP;
			shot_across (carrier.transform, along);
			Assert.Equal (hit, carrier.carrier_HP < hp);
		}
	}

	[Fact]
	public void turrets_take_their_arcs_and_read_their_own_failure_digit () {
		// Each case pairs a bearing relative to the bow with the expected myship_houtou_status:
		// dead ahead gives 3, either beam gives 7, and 170 gives 4.
		foreach ((float bearing, int guns) in new[] { (0f, 3), (90f, 7), (170f, 4), (-90f, 7) }) {
			play.battle (2, "gamegod_this_battle_houdan 90");
			ship_navigate me = play.ship ("myyamato");
			// The bearing is added to the ship's yaw, so the fire angle is set relative to the
			// hull.
			me.my_fire_angle = me.transform.eulerAngles.y + bearing;
			play.run ("run 0.5");
			Assert.Equal (guns, me.myship_houtou_status);
		}
		// The status is read as decimal digits: the ones digit for the first battery, the tens for
		// the second, the hundreds for the third. A 1 shows Fail and a 0 shows 30, so 110 fails
		// the second and third.
		foreach ((int status, string[] shown) in new[] { (101, new[] { "Fail", "30", "Fail" }), (10, new[] { "30", "Fail", "30" }), (110, new[] { "30", "Fail", "Fail" }) }) {
			play.battle (2, "gamegod_this_battle_houdan 90");
			play.ship ("myyamato").canon_houtou_ship_status = status;
			play.run ("run 0.2");
			Assert.Equal (shown, batteries.Select (play.text));
		}
	}

	[Fact]
	public void shells_carried_are_split_over_the_three_turrets () {
		// Without houdan_up each turret holds at most 30, so 90 and 120 both give 30s. With
		// houdan_up the cap is 50, so 150 and 200 both give 50s. Uneven totals split as 50 to
		// 17/17/16, 49 to 16/16/17, and 100 to 33/33/34.
		foreach ((int carried, int up, string[] split) in new[] { (90, 0, new[] { "30", "30", "30" }), (120, 0, new[] { "30", "30", "30" }),
			(50, 0, new[] { "17", "17", "16" }), (49, 0, new[] { "16", "16", "17" }), (150, 1, new[] { "50", "50", "50" }),
			(200, 1, new[] { "50", "50", "50" }), (100, 1, new[] { "33", "33", "34" }) }) {
			play.battle (1, "gamegod_this_battle_houdan " + carried, "gamegod_houdan_up " + up);
			Assert.Equal (split, batteries.Select (play.text));
			// Once the carried shells are split, gamegod_this_battle_houdan reads 0.
			Assert.Equal (0, game_manager.gamegod_this_battle_houdan);
		}
	}

	[Fact]
	public void results_averages_unlock_bonuses_above_their_thresholds () {
		foreach ((int battles, int points, string five, string title, int[] unlocked) in new[] {
			(3, 25, "Don't have 5 Battles yet; Only 3", null, new[] { 0, 0, 0, 0 }),
			(10, 15, "Recent 5 Battle Average : 1.50", null, new[] { 0, 0, 0, 0 }),
			(10, 19, "Recent 5 Battle Average : 1.90", "Text_Proficient", new[] { 1, 0, 1, 0 }),
			(10, 22, "Recent 5 Battle Average : 2.20", "Text_Expert", new[] { 1, 1, 1, 0 }),
			(10, 25, "Recent 5 Battle Average : 2.50", "Text_Master", new[] { 1, 1, 1, 1 }) }) {
			// The last game and pre1 to pre9 all get the same points, so the five-battle average
			// is points / 10: 19 gives 1.90.
			play.fresh (1, new[] { "set gamegod_game_num " + battles, "set gamegod_lastgame_win_point " + points }
				.Concat (Enumerable.Range (1, 9).Select (i => "set gamegod_pre" + i + "_win_point " + points)).Concat (new[] { "load end v0 r0", "run 0.1" }).ToArray ());
			Assert.Equal (five, play.text ("recent 5 battle average"));
			// With fewer than 5 battles nothing unlocks. 1.90 unlocks meichu_up and bougyo_up1,
			// 2.20 adds houdan_up, and 2.50 adds bougyo_up2.
			Assert.Equal (unlocked, new[] { game_manager.gamegod_meichu_up, game_manager.gamegod_houdan_up, game_manager.gamegod_bougyo_up1, game_manager.gamegod_bougyo_up2 });
			// At most one title object is enabled at a time.
			string[] titles = new[] { "Text_Competent", "Text_Proficient", "Text_Expert", "Text_Master" }.Where (t => play.find<Text> (t).enabled).ToArray ();
			Assert.Equal (title == null ? new string[0] : new[] { title }, titles);
		}
		// At level 1 a last-game result of 100 scores 2 battle points, 50 scores 1, and 5 scores
		// 0.
		foreach ((int result, string point) in new[] { (100, "2"), (50, "1"), (5, "0") }) {
			play.fresh (1, "set gamegod_my_level 1", "set gamegod_lastgame_result " + result, "load end v0 r0", "run 0.1");
			Assert.Contains ("Battle Point    =  " + point + "\n", play.text ("Your_data3"));
		}
	}

	// Sinks the first `sunk` enemy ships, optionally the player's too, and ends the battle.
	static string bonus_result (int stage, int sunk, bool player_sunk, params string[] settings) {
		play.battle (6, new[] { "gamegod_this_battle_houdan 90", "gamegod_bonus_stage " + stage }.Concat (settings).ToArray ());
		for (int i = 1; i <= sunk; i++) {
			// Setting carrier_HP to -10 sinks carriers 1 to `sunk` in order.
			play.find<carrier_control> ("enemy_carrier_" + i).carrier_HP = -10f;
		}
		if (player_sunk) {
			// OnMagicLOSE sinks the player before time runs out.
			play.run ("click myyamato OnMagicLOSE");
		}
		// The 1-second run lets the sinkings register before OnGameTimeOver ends the battle.
		play.run ("run 1", "click myyamato OnGameTimeOver", "run 0.1");
		return play.text ("text_bonus_result_detail");
	}

	[Fact]
	public void bonus_results_and_shells_awarded_by_level () {
		// Shells awarded depend on the stage and earlier wins. A first perfect win at level 1
		// gives 200 and a repeat gives 50. Level 2 first gives 300, level 3 after two wins gives
		// 100, and stage 32 gives 500. Partial wins give 15, 20 or 30. Three sinkings, or a sunk
		// player, give 0.
		foreach ((int stage, int sunk, bool player_sunk, string earlier, string result, int shells) in new[] {
			(10, 6, false, "gamegod_bonus_level1_win_number 0", "YOUR PERFECT VICTORY!!", 200),
			(10, 6, false, "gamegod_bonus_level1_win_number 1", "YOUR PERFECT VICTORY!!", 50),
			(11, 6, false, "gamegod_bonus_level2_win_number 0", "YOUR PERFECT VICTORY!!", 300),
			(12, 6, false, "gamegod_bonus_level3_win_number 2", "YOUR PERFECT VICTORY!!", 100),
			(32, 6, false, "gamegod_bonus2_level3_win_number 0", "YOUR PERFECT VICTORY!!", 500),
			(10, 4, false, "gamegod_bonus_level1_win_number 0", "YOU WON THIS BATTLE!!", 15),
			(31, 5, false, "gamegod_bonus2_level2_win_number 0", "YOU WON THIS BATTLE!!", 20),
			(12, 4, false, "gamegod_bonus_level3_win_number 0", "YOU WON THIS BATTLE!!", 30),
			(10, 3, false, "gamegod_bonus_level1_win_number 0", "THIS OPERATION WAS FAILED.", 0),
			(11, 6, true, "gamegod_bonus_level2_win_number 0", "YOU LOSE THIS BATTLE!!", 0) }) {
			string detail = bonus_result (stage, sunk, player_sunk, earlier);
			Assert.StartsWith (result, detail);
			Assert.Equal (shells, game_manager.gamegod_this_battle_bonus_houdan);
		}
		// With systemlanguage 1 the bonus result and the button label come out in Japanese.
		play.run ("set gamegod_systemlanguage 1");
		Assert.StartsWith ("あなたの完全勝利です!!", bonus_result (10, 6, false, "gamegod_systemlanguage 1"));
		Assert.Equal ("次へ", play.find<Text> ("Text").text);
	}

	[Fact]
	public void game_master_watches_the_area_edge_the_map_camera_and_counts_only_the_players_shells () {
		play.battle (1, "gamegod_this_battle_houdan 90", "gamegod_debug_bigdamage 1");
		GameMaster master = play.find<GameMaster> ("GameMaster");
		Transform me = GameObject.Find ("myyamato").transform;
		// The area edge is 2000 from the origin on each axis: exactly 2000 (or 1999) stays inside,
		// and 2000.5 either way is outside.
		foreach ((Vector3 at, int outside) in new[] { (new Vector3 (2000f, 0f, 0f), 0), (new Vector3 (2000.5f, 0f, 0f), 1),
			(new Vector3 (-2000.5f, 0f, 0f), 1), (new Vector3 (0f, 0f, 1999f), 0), (new Vector3 (0f, 0f, -2000.5f), 1) }) {
			me.position = at;
			// One frame is enough for out_of_area to update.
			Host.PlayFrame (Program.FRAME);
			Assert.Equal (outside, master.out_of_area);
		}
		// Camera 2 at -50 leaves the map sprite off, -50.5 turns it on, and 40 turns it off again.
		foreach ((string height, int map) in new[] { ("-50", 0), ("-50.5", 1), ("40", 0) }) {
			play.run ("camera 2 " + height, "run 0.1");
			Assert.Equal (map, master.map_sprite_enable);
		}
		me.position = Vector3.zero;
		// Two shells dropped beside the ship, 50 and 500 to its right, raise gamegod_fire_num by
		// only one and hit nothing.
		play.shell (me.position + me.right * 50f + new Vector3 (0f, 20f, 0f), me.position + me.right * 50f);
		play.shell (me.position + me.right * 500f + new Vector3 (0f, 20f, 0f), me.position + me.right * 500f);
		play.run ("run 1");
		Assert.Equal ((1, 0, 0), (game_manager.gamegod_fire_num, game_manager.gamegod_hit_num, game_manager.gamegod_critical_num));
		Transform enemy = GameObject.Find ("enemyyamato").transform;
		// The enemy is set parallel, 60 to the player's right, so a shell dropped from 40 above
		// lands on it. With debug_bigdamage on, that shell counts as a fire, a hit and a critical.
		enemy.position = me.position + me.right * 60f;
		enemy.rotation = me.rotation;
		play.shell (enemy.position + new Vector3 (0f, 40f, 0f), enemy.position);
		play.run ("run 1");
		Assert.Equal ((2, 1, 1), (game_manager.gamegod_fire_num, game_manager.gamegod_hit_num, game_manager.gamegod_critical_num));
	}

	[Fact]
	public void the_ai_turns_slowly_at_level_0_and_works_its_rudder_at_levels_1_and_2 () {
		foreach (int level in new[] { 0, 1, 2 }) {
			play.battle (3, "gamegod_this_battle_houdan 90", "gamegod_my_level " + level);
			ship_navigate enemy = play.ship ("enemyyamato");
			float yaw = enemy.transform.eulerAngles.y;
			// Up to 1800 frames are stepped; Any stops at the first frame with a nonzero steering
			// angle.
			bool rudder = Enumerable.Range (0, 1800).Any (_ => { Host.PlayFrame (Program.FRAME); return enemy.myship_steering_angle != 0f; });
			// Level 0 never moves the rudder in that span while levels 1 and 2 do, yet every level
			// changes heading.
			Assert.Equal (level > 0, rudder);
			Assert.NotEqual (yaw, enemy.transform.eulerAngles.y);
		}
	}

	[Fact]
	public void rams_damage_both_ships_once_and_the_end_controls_stop_the_battle () {
		ship_navigate me = stopped_player (1);
		ship_navigate enemy = play.ship ("enemyyamato");
		// Without debug mode the magic-win button is absent.
		Assert.Null (GameObject.Find ("button_magic_win"));
		for (int ram = 0; ram < 2; ram++) {
			float my_hp = me.ship_HP, enemy_hp = enemy.ship_HP;
			// The enemy is put 72 ahead of the bow and turned broadside across it.
			enemy.transform.position = me.transform.position + me.transform.forward * 72f;
			enemy.transform.eulerAngles = new Vector3 (0f, me.transform.eulerAngles.y + 90f, 0f);
			play.run ("run 0.2");
			// Only the first placement hurts both ships, and the enemy loses at least 50; the
			// second repeat of the same contact does nothing.
			Assert.Equal (ram == 0, me.ship_HP < my_hp);
			Assert.Equal (ram == 0, enemy.ship_HP <= enemy_hp - 50f);
		}
		play.battle (1, "gamegod_this_battle_houdan 90");
		enemy = play.ship ("enemyyamato");
		// Both ships are sent OnGameTimeOver before the 40-second wait.
		play.run ("click myyamato OnGameTimeOver", "click enemyyamato OnGameTimeOver", "run 0.1");
		Vector3 at = enemy.transform.position;
		play.run ("run 40");
		// After the battle ends the enemy's x and z stay fixed, its all_fire_control is -1000 and
		// the player's HP is 100.
		Assert.Equal ((at.x, at.z), (enemy.transform.position.x, enemy.transform.position.z));
		Assert.Equal ((-1000f, 100f), (enemy.all_fire_control, play.ship ("myyamato").ship_HP));
		play.run ("click myyamato OnGotoGameend");
		Assert.Equal (1, play.ship ("myyamato").gameend_request);
		// Debug mode adds the magic-win button, and OnMagicWIN shows the enemy as sunk.
		play.battle (1, "gamegod_this_battle_houdan 90", "gamegod_debug_debugmode 1");
		Assert.NotNull (GameObject.Find ("button_magic_win"));
		play.run ("click myyamato OnMagicWIN", "run 0.1");
		Assert.Equal ("Opponent Ship Sunk!!", play.text ("text_enemyship_sunk"));
	}

	[Fact]
	public void the_three_mended_slips_and_carriers_slowing_for_each_other () {
		// carrier_control steps its collision scan through every ship and the player, and the shore;
		// a ship close ahead slows a carrier down.
		play.battle (1, "gamegod_this_battle_houdan 90", "gamegod_bonus_stage 10");
		ship_navigate me = play.ship ("myyamato");
		carrier_control rammer = play.find<carrier_control> ("enemy_carrier_2");
		// Carrier 2 is set 72 to the player's right facing the player, and the player ends below
		// 50 HP.
		rammer.transform.position = me.transform.position + me.transform.right * 72f;
		rammer.transform.rotation = Quaternion.LookRotation (me.transform.right * -1f);
		carrier_control grounded = play.find<carrier_control> ("enemy_carrier_4");
		// Carrier 4 is placed at (-250, 0, 150) facing +z and is expected to lose HP there.
		grounded.transform.position = new Vector3 (-250f, 0f, 150f);
		grounded.transform.rotation = Quaternion.identity;
		carrier_control struck = play.find<carrier_control> ("enemy_carrier_6");
		carrier_control striker = play.find<carrier_control> ("enemy_carrier_5");
		// Carrier 5 is set 72 off carrier 6's side facing it, so carrier 5 slows from both damage
		// and speed_control_factor.
		striker.transform.position = struck.transform.position + struck.transform.right * 72f;
		striker.transform.rotation = Quaternion.LookRotation (struck.transform.right * -1f);
		play.run ("run 0.5");
		Assert.True (me.ship_HP < 50f);
		Assert.True (rammer.damage_speed_ratio < 1f);
		Assert.True (grounded.carrier_HP < 100f);
		Assert.True (striker.damage_speed_ratio < 1f);
		Assert.True (striker.speed_control_factor < 1f);
		Assert.True (struck.carrier_HP < 100f);

		// The radar plots the enemy from doubled world coordinates, as it does the player.
		play.battle (1, "gamegod_this_battle_houdan 90");
		Vector3 enemy = GameObject.Find ("enemyyamato").transform.position;
		Vector3 plotted = play.find<Image> ("rader_enemy_ship").rectTransform.localPosition;
		// Radar x is enemy x × 2 / 100 + 334 and y is enemy z × 2 / 100 + 174; an enemy at x = 500
		// plots at 344.
		Assert.Equal (enemy.x * 2f / 100f + 334f, plotted.x, 3);
		Assert.Equal (enemy.z * 2f / 100f + 174f, plotted.y, 3);

		// Carriers 5 and 6 at 3 HP are damaged, not sunk.
		play.battle (6, "gamegod_this_battle_houdan 90", "gamegod_bonus_stage 10");
		for (int i = 1; i <= 6; i++) {
			// Carriers 1 to 4 are sunk at -10 HP and 5 and 6 are left at 3.
			play.find<carrier_control> ("enemy_carrier_" + i).carrier_HP = i <= 4 ? -10f : 3f;
		}
		play.run ("run 1", "click myyamato OnGameTimeOver", "run 0.1");
		Assert.Contains ("SUNK = 4  : BIG DAMAGE = 2", play.text ("text_bonus_result_detail"));
	}
}
