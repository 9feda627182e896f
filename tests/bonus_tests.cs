// Jobs 7 to 9: the two bonus stages and the way back to the main menu, from ../shared/jobs.md.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class bonus_tests {

	/// <summary>
	/// Index 0 holds enemy_carrier_1. A missing or inactive carrier makes the lookup throw.
	/// </summary>
	static carrier_control[] ships () {
		return Enumerable.Range (1, 6).Select (i => play.find<carrier_control> ("enemy_carrier_" + i)).ToArray ();
	}

	/// <summary>
	/// Gives the unsigned yaw gap, from 0 to 180, between the ship's heading and the direction to
	/// the target. For example, a heading of 350 against a bearing of 10 gives 20. A difference in
	/// height does not change the bearing's yaw.
	/// </summary>
	static float heading_error (carrier_control ship, Vector3 target) {
		Vector3 to = target - ship.transform.position;
		return Mathf.Abs (Mathf.DeltaAngle (ship.transform.eulerAngles.y, Quaternion.LookRotation (to).eulerAngles.y));
	}

	[Fact]
	public void job7_carriers_sail_launch_planes_take_hits_and_sinking_all_gives_the_result () {
		play.battle (6, "gamegod_this_battle_houdan 90", "gamegod_bonus_stage 10", "gamegod_debug_debugmode 1");
		carrier_control[] carriers = ships ();
		Vector3[] starts = carriers.Select (c => c.transform.position).ToArray ();
		Transform second = carriers[1].transform;
		// A shell fired from 150 units astern of the second carrier and 13 up, aimed 8 above its
		// centre, must within 2 s lower that carrier's HP and slider. In the HP line, only the
		// second figure may change, and the one-or-two-digit pattern allows it to be 0 to 99.
		play.shell (second.position - second.forward * 150f + new Vector3 (0f, 13f, 0f), second.position + new Vector3 (0f, 8f, 0f));
		play.run ("run 2");
		Assert.True (carriers[1].carrier_HP < 100f);
		Assert.True (play.find<Slider> ("Slider_carrier_1").value < 1f);
		Assert.Matches (@"^Carriers HP: 100/\d\d?/100/100/100/100$", play.text ("Text_enemy_carrier_HP"));
		play.run ("run 160");
		// After 160 s, each carrier must be over 10 units from where it began, and at least one
		// cloned zero_one plane must be active.
		Assert.All (Enumerable.Range (0, 6), i => Assert.True (Vector3.Distance (starts[i], carriers[i].transform.position) > 10f));
		Assert.Contains (Object.FindObjectsOfType<Transform> (), t => t.name == "zero_one(Clone)");
		play.run ("click myyamato OnMagicWIN", "run 1");
		Assert.Equal ("All Enemy Carriers Sunk!!", play.text ("text_enemyship_sunk"));
		Assert.Equal ("Carriers HP: 0/0/0/0/0/0", play.text ("Text_enemy_carrier_HP"));
		// The result text stays empty until 9.5 s after the win command and is filled by 10.5 s,
		// showing 200 bonus shells and one level-1 win.
		play.run ("run 8.5");
		Assert.Equal (string.Empty, play.text ("text_bonus_result_detail"));
		play.run ("run 1");
		Assert.StartsWith ("YOUR PERFECT VICTORY!!", play.text ("text_bonus_result_detail"));
		Assert.EndsWith ("YOUR BONUS SHELLS FROM THIS BATTLE =  200", play.text ("text_bonus_result_detail"));
		Assert.Contains ("LEVEL1 BATTLE WIN NUMBER = 1", play.text ("text_bonus_result_history"));
		Assert.Equal (Vector3.zero, play.find<Image> ("Panel_bonus_stage_result").transform.localPosition);
	}

	[Fact]
	public void job8_the_second_stage_battleships_head_for_the_player_after_their_start_time () {
		play.battle (6, "gamegod_this_battle_houdan 90", "gamegod_bonus_stage 30", "gamegod_debug_debugmode 1");
		carrier_control[] enemies = ships ();
		Transform me = GameObject.Find ("myyamato").transform;
		// Stage 30 gives two ships of type 0 and four battleships of types 1 and 2, all of which
		// first steer for points more than 5000 units from the player.
		Assert.Equal (new[] { 0, 0, 1, 1, 2, 2 }, enemies.Select (e => e.ship_type_id));
		Assert.All (enemies, e => Assert.True (Vector3.Distance (play.field<Vector3> (e, "target_position"), me.position) > 5000f));
		play.run ("run 115");
		// Indices 2 to 5 are the battleships. Their distances to target after 115 s are the
		// baseline that must shrink over the next 20 s, while their headings come within 20
		// degrees of their targets.
		carrier_control[] battleships = enemies.Skip (2).ToArray ();
		float[] distances = battleships.Select (b => Vector3.Distance (play.field<Vector3> (b, "target_position"), b.transform.position)).ToArray ();
		Assert.All (battleships, b => Assert.True (Vector3.Distance (play.field<Vector3> (b, "target_position"), me.position) < 1500f));
		play.run ("run 20");
		Assert.All (Enumerable.Range (0, 4), i => Assert.True (Vector3.Distance (play.field<Vector3> (battleships[i], "target_position"), battleships[i].transform.position) < distances[i]));
		Assert.All (battleships, b => Assert.True (heading_error (b, play.field<Vector3> (b, "target_position")) < 20f));
		// The first two ships keep their far targets, and the win must then record the first
		// stage-2 level-1 win.
		Assert.All (enemies.Take (2), c => Assert.True (Vector3.Distance (play.field<Vector3> (c, "target_position"), me.position) > 5000f));
		play.run ("click myyamato OnMagicWIN", "run 11");
		Assert.Equal ("All Enemy Ships Sunk!!", play.text ("text_enemyship_sunk"));
		Assert.Contains ("TOTAL  BATTLE2 NUMBER", play.text ("text_bonus_result_history"));
		Assert.Equal (1, game_manager.gamegod_bonus2_level1_win_number);
	}

	[Fact]
	public void job9_the_bonus_panel_button_goes_back_to_the_main_menu () {
		play.battle (6, "gamegod_this_battle_houdan 90", "gamegod_bonus_stage 11", "gamegod_debug_debugmode 1", "gamegod_ads_privilege3 72");
		// Leaving through the bonus panel must set start mode 20, clear the third ads privilege,
		// remove the player's ship and leave Ads_video_bob_control active.
		play.run ("click myyamato OnMagicWIN", "run 11", "click myyamato OnGotoMainMenu_from_Bonus_panel", "run 0.1");
		Assert.Equal (20, game_manager.gamegod_startmode);
		Assert.Equal (0, game_manager.gamegod_ads_privilege3);
		Assert.Null (GameObject.Find ("myyamato"));
		Assert.NotNull (GameObject.Find ("Ads_video_bob_control"));
	}
}
