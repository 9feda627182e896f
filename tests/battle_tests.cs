// Jobs 1 to 6: the battle against the AI battleship, from ../shared/jobs.md.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class battle_tests {

	/// <summary>
	/// Takes the text after ": " as a whole number. "Opponent IOWA( Level 1) : 100" splits into
	/// "Opponent IOWA( Level 1) " and "100", giving 100. A text without ": " throws on the index.
	/// </summary>
	static int hp (string text_name) { return int.Parse (play.text (text_name).Split (": ")[1]); }

	// Puts the enemy on the player's sight, bow on, as if it had sailed there.
	static void enemy_on_the_sight () {
		// GameObject.Find skips inactive objects, so each lookup throws if its object is missing
		// or hidden. World position and rotation are set rather than local ones, so any parent is
		// accounted for.
		Transform enemy = GameObject.Find ("enemyyamato").transform;
		Transform sight = GameObject.Find ("myyamato_fire_target_null").transform;
		enemy.position = sight.position;
		enemy.rotation = GameObject.Find ("myyamato").transform.rotation;
	}

	[Fact]
	public void job1_the_ai_steers_fires_salvos_and_its_hits_lower_the_players_hp () {
		play.battle (1, "gamegod_this_battle_houdan 90");
		Transform enemy = GameObject.Find ("enemyyamato").transform;
		Vector3 start = enemy.position;
		float start_yaw = enemy.eulerAngles.y;
		// The player never fires here, so the enemy's HP must stay at 100 while the enemy's shots
		// lower the player's. The enemy must also move over 500 units and turn over a degree, and
		// DeltaAngle handles the wrap, so 359 to 1 counts as 2.
		play.run ("run 120");
		Assert.Equal ("Opponent IOWA( Level 1) : 100", play.text ("Text_enemy_HP"));
		Assert.True (hp ("Text_my_HP") < 100);
		Assert.True (Vector3.Distance (start, enemy.position) > 500f);
		Assert.True (Mathf.Abs (Mathf.DeltaAngle (start_yaw, enemy.eulerAngles.y)) > 1f);
	}

	[Fact]
	public void job2_the_sight_moves_the_fire_button_waits_for_the_reload_and_hits_are_counted () {
		play.battle (5, "gamegod_this_battle_houdan 90");
		ship_navigate me = play.ship ("myyamato");
		play.run ("axis Vertical -1", "run 1", "axis Vertical 0");
		Assert.Equal ("790", play.text ("Text_firelength"));
		// A press before the reload leaves the fire trigger at 0, and 14.5 more seconds are enough
		// for the all-gun-fire sprite to show.
		play.run ("click myyamato OnFireButton");
		Assert.Equal (0, me.myship_fire_trigger);
		play.run ("run 14.5", "click myyamato OnAllFireGun");
		Assert.Contains ("sprite_all_gun_fire", play.run ("screen"));
		// With the enemy on the sight, the first battery still reads 30 after 1.5 s. By 1.8 s the
		// first two read 27 and the third 30, so six shells have left, which matches the fire
		// count of 6 checked after 8 more seconds.
		enemy_on_the_sight ();
		play.run ("click myyamato OnFireButton", "run 1.5");
		Assert.Equal ("30", play.text ("Text_1st_battery"));
		play.run ("run 0.3");
		Assert.Equal (new[] { "27", "27", "30" }, new[] { "Text_1st_battery", "Text_2nd_battery", "Text_3rd_battery" }.Select (play.text));
		Assert.Equal ("LOADING", play.text ("Text_canonstatus"));
		play.run ("run 8");
		Assert.True (hp ("Text_enemy_HP") < 100);
		Assert.Equal (6, game_manager.gamegod_fire_num);
		Assert.InRange (game_manager.gamegod_hit_num, 1, 6);
		// Going ahead at full Vertical for 20 s carries the ship out of gun range, and both the
		// range text and the cannon status report it.
		play.run ("axis Vertical 1", "run 20");
		Assert.Equal ("Range Over", play.text ("Text_firelength"));
		Assert.Equal ("Range Over", play.text ("Text_canonstatus"));
	}

	[Fact]
	public void job3_the_sticks_buttons_and_t_key_steer_and_the_battle_area_turns_the_ship_back () {
		play.battle (2, "gamegod_this_battle_houdan 90");
		ship_navigate me = play.ship ("myyamato");
		// Both second sticks held at full for 5 s and then released must leave the steering
		// indicator at x 389, checked to one decimal place, and the speed at 8, with the right and
		// front lamps lit.
		play.run ("axis Horizontal2 1", "axis Vertical2 1", "run 5", "axis Horizontal2 0", "axis Vertical2 0", "run 0.1");
		Assert.Equal (389f, play.find<Image> ("steering_reading").rectTransform.localPosition.x, 1);
		Assert.Equal (8f, me.move_speed);
		string screen = play.run ("screen");
		Assert.Contains ("lamp_right_2", screen);
		Assert.Contains ("lamp_front_3", screen);
		// Switching the move target to the left swaps the lit lamps. Holding the t key for one 0.1
		// s step must pick a new target position.
		play.run ("click myyamato OnMoveLeftTargetChange", "run 0.1");
		Assert.True (play.find<Image> ("lamp_left_2").enabled);
		Assert.False (play.find<Image> ("lamp_right_2").enabled);
		Vector3 target = me.target_position;
		play.run ("key t 1", "run 0.1", "key t 0");
		Assert.NotEqual (target, me.target_position);
		play.run ("click myyamato OnRightButton", "click myyamato OnUpButton");
		Assert.Equal ((1, 1), (me.right_canon, me.up_canon));
		play.run ("click myyamato OnstopButton");
		Assert.Equal ((0, 0), (me.right_canon, me.up_canon));
		// With the ship placed at x 2100, the game must flag out_of_area and set the steering to
		// 1, even while the stick is held hard left.
		me.transform.position = new Vector3 (2100f, 0f, 0f);
		play.run ("axis Horizontal2 -1", "run 0.2");
		Assert.Equal (1, play.find<GameMaster> ("GameMaster").out_of_area);
		Assert.Contains ("OUT OF BATTLE AREA", play.text ("Text_myship_status"));
		Assert.Equal (1f, me.myship_steering_angle);
	}

	[Fact]
	public void job4_hits_break_guns_rudder_and_screw_and_a_sunk_ship_ends_the_battle () {
		play.battle (3, "gamegod_this_battle_houdan 90");
		ship_navigate me = play.ship ("myyamato");
		// Five hits of 11 HP each take 55 HP off, and each is followed by its own 0.1 s step so
		// every loss lands on a separate frame. Together they must break the third gun and start
		// the critical smoke.
		for (int hit = 0; hit < 5; hit++) {
			me.ship_HP -= 11f;
			play.run ("run 0.1");
		}
		Assert.Contains ("Gun3 damaged", play.text ("Text_myship_status"));
		Assert.Equal ("Fail", play.text ("Text_3rd_battery"));
		Assert.NotNull (me.g_critical_smoke);
		// Lowering the steering and screw factors to 0.1 must show as rudder and screw damage in
		// the status line.
		me.ship_steering_factor = 0.1f;
		me.ship_screw_factor = 0.1f;
		play.run ("run 0.1");
		Assert.Contains ("Rudder Damaged", play.text ("Text_myship_status"));
		Assert.Contains ("Screw Damaged", play.text ("Text_myship_status"));
		Assert.Null (GameObject.Find ("Exit_from_scene"));
		play.run ("click myyamato OnMagicLOSE", "run 0.1");
		Assert.Equal ("Your Ship Sunk!!", play.text ("text_myship_sunk"));
		Assert.NotNull (GameObject.Find ("Exit_from_scene"));
		// The end request must not come within 99.1 s of the lose command (0.1 + 99), but must
		// have come by 100.2 s (after 1.1 more).
		play.run ("run 99");
		Assert.Equal (0, me.gameend_request);
		play.run ("run 1.1");
		Assert.Equal (1, me.gameend_request);
	}

	[Fact]
	public void job5_the_enemy_shell_watch_switch_shows_near_salvos_only_while_on () {
		play.battle (4, "gamegod_this_battle_houdan 90", "gamegod_my_level 1");
		ship_navigate enemy = play.ship ("enemyyamato");
		// The first click turns enemy shell viewing off: the flag becomes 1, the box shows
		// unchecked, and over 60 s the enemy's view flag is never 1. The second click turns it
		// back on, and within 90 s the flag must be 1 on at least one frame.
		play.run ("click myyamato OnChangeEnemyHoudanWatch");
		Assert.Equal (1, game_manager.gamegod_chakudan_view_disable);
		Assert.Equal ("check_box_off", play.find<Image> ("Button_enemy_houdan_watch").sprite.name);
		Assert.DoesNotContain (1, frames_of_view (enemy, 60f));
		play.run ("click myyamato OnChangeEnemyHoudanWatch");
		Assert.Equal (0, game_manager.gamegod_chakudan_view_disable);
		Assert.Equal ("check_box_on", play.find<Image> ("Button_enemy_houdan_watch").sprite.name);
		Assert.Contains (1, frames_of_view (enemy, 90f));
	}

	/// <summary>
	/// Steps seconds × 30 frames one at a time, so 60 s gives 1800 frames, and records the enemy's
	/// flag after each one. A flag that is set for a single frame is still caught.
	/// </summary>
	static int[] frames_of_view (ship_navigate enemy, float seconds) {
		return Enumerable.Range (0, (int)(seconds * 30)).Select (_ => { Host.PlayFrame (Program.FRAME); return enemy.myship_chakudan_view_enable; }).ToArray ();
	}

	[Fact]
	public void job6_the_results_screen_shows_this_battles_fire_and_hit_counts () {
		play.battle (5, "gamegod_this_battle_houdan 90");
		// The press comes 15.5 s in, as late as job 2's all-gun-fire check. The 12 s that follow
		// let the shells land before the end scene removes the player's ship.
		play.run ("run 15.5");
		enemy_on_the_sight ();
		play.run ("click myyamato OnFireButton", "run 12", "click myyamato OnGotoGameEndScene", "run 0.1");
		Assert.Null (GameObject.Find ("myyamato"));
		string data = play.text ("Your_data3");
		// The trailing spaces keep a count of 2 from matching 20 or 25, and the hits line must
		// agree with game_manager's running total.
		Assert.Contains ("Fires            = 2 ", data);
		Assert.Contains ("Hits             = " + game_manager.gamegod_hit_num + " ", data);
	}
}
