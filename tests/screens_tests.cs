// Jobs 10 to 13: the results screen, the end page, the rewarded ad and game_manager, from
// ../shared/jobs.md.
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class screens_tests {

	[Fact]
	public void job10_the_results_screen_shows_data_averages_unlocks_and_goes_back_to_start () {
		// 40 fires and 10 hits give a 25.0% hit rate. The 2.20 average fits four earlier 2.0s and
		// a 3.0 for this level-2 result of 100.
		play.fresh (1, "load start v0 r0", "run 0.1", "set gamegod_game_num 5", "set gamegod_fire_num 40", "set gamegod_hit_num 10", "set gamegod_my_level 2",
			"set gamegod_lastgame_result 100", "set gamegod_pre1_win_point 20", "set gamegod_pre2_win_point 20",
			"set gamegod_pre3_win_point 20", "set gamegod_pre4_win_point 20", "load end v0 r0", "run 0.1");
		Assert.Contains ("Fires            = 40 ", play.text ("Your_data3"));
		Assert.Contains ("Hit Rate(%)      = 25.0 ", play.text ("Your_data3"));
		Assert.Equal ("Number of Battle: 5", play.text ("number of battle"));
		Assert.Equal ("Recent 5 Battle Average : 2.20", play.text ("recent 5 battle average"));
		// With only 5 battles the ten-battle average is not shown.
		Assert.Equal ("Don't have 10 Battles yet; Only 5", play.text ("recent 10 battle average"));
		// Here 2.20 unlocks meichu_up and houdan_up but not bougyo_up1.
		Assert.Equal ((1, 1, 0), (game_manager.gamegod_meichu_up, game_manager.gamegod_houdan_up, game_manager.gamegod_bougyo_up1));
		// The screen dump lists visible objects by name, which lets presence and absence be
		// checked.
		string screen = play.run ("screen");
		Assert.Contains ("Text_Expert: Expert", screen);
		Assert.DoesNotContain ("Text_Competent", screen);
		Assert.DoesNotContain ("bonus_cover1", screen);
		Assert.Contains ("bonus_cover2", screen);
		Assert.Equal (-87f, play.find<Image> ("image_trend1").rectTransform.localPosition.y, 2);
		Assert.Equal ("Your Battle History", play.text ("Text_history_title"));
		// Reloading the end scene after setting systemlanguage 1 switches the history title to
		// Japanese.
		play.run ("set gamegod_systemlanguage 1", "load end v0 r0", "run 0.1");
		Assert.Equal ("あなたのバトル履歴", play.text ("Text_history_title"));
		// Going back to start sets startmode 2, and the start scene has the ad control.
		play.run ("click endscene_control OnGotoStartPage", "run 0.1");
		Assert.Equal (2, game_manager.gamegod_startmode);
		Assert.NotNull (GameObject.Find ("Ads_video_bob_control"));
	}

	[Fact]
	public void job11_the_end_page_goes_to_the_title_or_quits () {
		// Going back removes EndPageControl without quitting; only OnQuitGame sets Host.quit.
		play.fresh (1, "load end v0 r0", "run 0.1", "click EndPageControl OnBackToStartPage");
		Assert.Null (GameObject.Find ("EndPageControl"));
		Assert.False (Host.quit);
		play.run ("load end v0 r0", "run 0.1", "click EndPageControl OnQuitGame");
		Assert.True (Host.quit);
	}

	[Fact]
	public void job12_a_finished_rewarded_ad_grants_the_chosen_privilege () {
		play.fresh (1, "load start v0 r0", "run 0.1");
		Ads_video_bob_control ads = play.find<Ads_video_bob_control> ("Ads_video_bob_control");
		// Before any ad outcome, ShowRewardedAd returns 0 and status is 2. After Finished it
		// returns 1 with status 1, and the privilege arrives a frame later with status 3.
		Assert.Equal ((0, 2), (ads.ShowRewardedAd (2), ads.current_ads_status));
		play.run ("ad Finished");
		Assert.Equal ((1, 1), (ads.ShowRewardedAd (2), ads.current_ads_status));
		Assert.Equal (0, game_manager.gamegod_ads_privilege1);
		play.run ("run 0.1");
		Assert.Equal ((3, 72), (ads.current_ads_status, game_manager.gamegod_ads_privilege1));
		// Skipped and Failed ads leave status 4 and 5 and grant nothing.
		play.run ("ad Skipped", "click Ads_video_bob_control ShowRewardedAd 3", "run 0.1");
		Assert.Equal ((4, 0), (ads.current_ads_status, game_manager.gamegod_ads_privilege2));
		play.run ("ad Failed", "click Ads_video_bob_control ShowRewardedAd 3", "run 0.1");
		Assert.Equal ((5, 0), (ads.current_ads_status, game_manager.gamegod_ads_privilege2));
		// A finished ad with choice 6 sets status 3 but changes no privilege.
		play.run ("ad Finished", "click Ads_video_bob_control ShowRewardedAd 6", "run 0.1");
		Assert.Equal (3, ads.current_ads_status);
		Assert.Equal (new[] { 0, 72, 0, 0, 0 }, new[] { game_manager.gamegod_ads_privilege0, game_manager.gamegod_ads_privilege1,
			game_manager.gamegod_ads_privilege2, game_manager.gamegod_ads_privilege3, game_manager.gamegod_ads_privilege4 });
		play.run ("ad Finished", "click Ads_video_bob_control ShowRewardedAd 3", "run 0.1", "set gamegod_this_battle_houdan 90", "load battle", "run 0.1");
		// Privilege 2 gives an energy factor of 1.3 and an error rate of 0.035 in the next battle,
		// and it reads 0 once that battle loads.
		Assert.Equal (1.3f, play.ship ("myyamato").houdan_energy_factor, 3);
		Assert.Equal (0.035f, play.ship ("myyamato").my_canon_error_rate, 4);
		Assert.Equal (0, game_manager.gamegod_ads_privilege2);
	}

	[Fact]
	public void job13_the_first_game_manager_survives_scene_loads_and_copies_destroy_themselves () {
		// The UI culture is saved and restored in finally so other tests keep theirs.
		CultureInfo culture = CultureInfo.CurrentUICulture;
		try {
			foreach ((string name, int language) in new[] { ("en-US", 0), ("ja-JP", 1) }) {
				// Existing managers are destroyed so the next start scene makes a new one.
				foreach (game_manager old in Object.FindObjectsOfType<game_manager> ()) {
					Object.Destroy (old.gameObject);
				}
				play.fresh (1, "run 0.1");
				// Clearing gamegod_doubledOBJ lets the new manager act as the first.
				game_manager.gamegod_doubledOBJ = false;
				CultureInfo.CurrentUICulture = new CultureInfo (name);
				play.run ("load start v0 r0", "run 0.1");
				// en-US maps to language 0 and ja-JP to 1; startmode starts at 1.
				Assert.Equal ((1, language), (game_manager.gamegod_startmode, game_manager.gamegod_systemlanguage));
				game_manager first = Object.FindObjectsOfType<game_manager> ().Single ();
				// After another end-and-start round the same instance remains and keeps startmode
				// 2.
				play.run ("set gamegod_startmode 2", "load end v0 r0", "load start v0 r0", "run 0.1");
				Assert.Same (first, Object.FindObjectsOfType<game_manager> ().Single ());
				Assert.Equal (2, game_manager.gamegod_startmode);
			}
		} finally {
			CultureInfo.CurrentUICulture = culture;
		}
	}
}
