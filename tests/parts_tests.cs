// Jobs 14 to 16: effects, the small parts and the turrets, from ../shared/jobs.md.
using System.Linq;
using UnityEngine;
using Xunit;

public class parts_tests {

	/// <summary>
	/// Collects the active turrets whose direct parent is the named ship, largest local z first, so
	/// guns[0] sits furthest along the ship's local forward axis. A turret with no parent throws.
	/// </summary>
	static houtou_control[] turrets (string ship) {
		return Object.FindObjectsOfType<houtou_control> ().Where (t => t.transform.parent.name == ship).OrderByDescending (t => t.transform.localPosition.z).ToArray ();
	}

	[Fact]
	public void job14_flashes_explosions_and_landed_shells_remove_themselves () {
		play.battle (5, "gamegod_this_battle_houdan 90");
		play.run ("run 15.5", "click myyamato OnFireButton", "run 1.75");
		// 1.75 s after the press, two fire effects are present, and 0.6 s later both must have
		// removed themselves.
		Assert.Equal (2, Object.FindObjectsOfType<fireparticlectl> ().Length);
		play.run ("run 0.6");
		Assert.Empty (Object.FindObjectsOfType<fireparticlectl> ());
		enemy_houdan shell = Object.FindObjectsOfType<enemy_houdan> ().First (s => s.myship_identify == 1);
		// Steps frame by frame until the player's shell clears one_shot_enable, then expects the
		// shell to last past 4.9 s but be gone by 5.1 s. A destroyed object compares equal to
		// null, so the held reference shows this.
		while (play.field<int> (shell, "one_shot_enable") == 1) {
			Host.PlayFrame (Program.FRAME);
		}
		play.run ("run 4.9");
		Assert.False (shell == null);
		play.run ("run 0.2");
		Assert.True (shell == null);
		ship_navigate me = play.ship ("myyamato");
		play.run ("click myyamato OnMagicLOSE", "run 0.1");
		// The sinking explosion must still exist 1.9 s after the lose command and be gone by 2.2
		// s.
		GameObject explosion = me.g_final_explosion;
		Assert.NotNull (explosion.GetComponent<explosion_control> ());
		play.run ("run 1.8");
		Assert.False (explosion == null);
		play.run ("run 0.3");
		Assert.True (explosion == null);
	}

	[Fact]
	public void job15_the_circle_counts_the_island_follows_and_map_markers_go () {
		play.battle (1, "gamegod_this_battle_houdan 90");
		play.run ("camera 2 -100", "run 2");
		fire_target_circle circle = play.find<fire_target_circle> ("fire_target");
		Assert.Equal (1, circle.myship_identify);
		Assert.Equal (2.1f, circle.circle_time, 1);
		// After the camera command and 2 s, the island sits 600 below the camera and 9000 ahead of
		// it in z, following the camera's x and z, and the map marker is up. Moving the camera
		// again removes the marker.
		Vector3 camera = Camera.main.transform.position;
		Assert.Equal (new Vector3 (camera.x, -600f, camera.z + 9000f), GameObject.Find ("island").transform.position);
		Assert.Equal (1, play.find<GameMaster> ("GameMaster").map_sprite_enable);
		Assert.NotNull (GameObject.Find ("map_marker"));
		play.run ("camera 2 40", "run 1.1");
		Assert.Equal (0, play.find<GameMaster> ("GameMaster").map_sprite_enable);
		Assert.Null (GameObject.Find ("map_marker"));
		// In a reloaded battle, the marker also goes when it is sent OnBecameInvisible.
		play.run ("load battle", "camera 2 -100", "run 0.1", "click map_marker OnBecameInvisible", "run 0.1");
		Assert.Null (GameObject.Find ("map_marker"));
	}

	[Fact]
	public void job16_turrets_fire_inside_their_arcs_swing_back_outside_and_freeze_when_broken () {
		play.battle (2, "gamegod_this_battle_houdan 90");
		ship_navigate me = play.ship ("myyamato");
		houtou_control[] guns = turrets ("myyamato");
		play.run ("run 13");
		// The aim is set 170 degrees off the bow. After firing, only the third battery drops to
		// 29, and the first turret must stay within 130 degrees of the ship's heading.
		me.my_fire_angle = me.transform.eulerAngles.y + 170f;
		play.run ("run 3", "click myyamato OnFireButton", "run 1.8");
		Assert.Equal (new[] { "30", "30", "29" }, new[] { "Text_1st_battery", "Text_2nd_battery", "Text_3rd_battery" }.Select (play.text));
		Assert.InRange (Mathf.Abs (Mathf.DeltaAngle (guns[0].transform.eulerAngles.y, me.transform.eulerAngles.y)), 0f, 130f);
		// Ship status 1 must freeze the first turret even after the aim returns to the bow, show
		// Fail and report a turret status of 2.
		me.canon_houtou_ship_status = 1;
		play.run ("run 0.1");
		Quaternion frozen = guns[0].transform.localRotation;
		me.my_fire_angle = me.transform.eulerAngles.y;
		play.run ("run 1");
		Assert.Equal (frozen, guns[0].transform.localRotation);
		Assert.Equal ("Fail", play.text ("Text_1st_battery"));
		Assert.Equal (2, me.myship_houtou_status);
	}
}
