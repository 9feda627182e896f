/*
 * Plays a Unity Ads rewarded video and, when it is watched to the end, sets one of five
 * game_manager ad privilege fields to 72. ShowRewardedAd records the caller's selector and a
 * status code. The HandleShowResult callback then reads that selector and overwrites the status.
 * Status codes run 0 for idle, 1 for showing, 2 for not ready, 3 for finished, 4 for skipped and 5
 * for failed.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Ads_video_bob_control : MonoBehaviour {
	public int current_select_function;
	public int current_ads_status;

	// Use this for initialization
	void Start () {
		current_select_function = 0;
		current_ads_status = 0;
	}

	// =============================
	// ======= rewardedVideo =======
	// =============================

	public int ShowRewardedAd (int function_select) {
		Debug.Log ("ShowRewardedAd command start");
		if (Advertisement.IsReady("rewardedVideo")) {
			Debug.Log ("Advertisement is ready");
			ShowOptions options = new ShowOptions {
				resultCallback = HandleShowResult
			};
			Advertisement.Show("rewardedVideo", options);
			current_select_function = function_select;
			current_ads_status = 1;
			// Returns 1 when a video was started and 0 when none was ready.
			return 1;
		} else {
			Debug.Log ("Advertisement is not ready");
			current_select_function = function_select;
			current_ads_status = 2;
			return 0;
		}
	}

	private void HandleShowResult (ShowResult result) {
		switch (result) {
		case ShowResult.Finished:
			Debug.Log ("The ad was successfully shown.");
			current_ads_status = 3;
			// Selectors 1 to 5 map to privilege0 to privilege4, and any other selector still
			// records the finished status but grants nothing.
			if (current_select_function == 1)
				game_manager.gamegod_ads_privilege0 = 72;
			else if (current_select_function == 2)
				game_manager.gamegod_ads_privilege1 = 72;
			else if (current_select_function == 3)
				game_manager.gamegod_ads_privilege2 = 72;
			else if (current_select_function == 4)
				game_manager.gamegod_ads_privilege3 = 72;
			else if (current_select_function == 5)
				game_manager.gamegod_ads_privilege4 = 72;
			break;
		case ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");
			current_ads_status = 4;
			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");
			current_ads_status = 5;
			break;
		}
	}
}
