/*
 * Holds game-wide state in static fields, so every scene reads and writes the same values without
 * needing an instance. enemy_houdan, for example, reads the bonus stage, the defence flags and the
 * debug flags. Awake keeps the first instance alive across scene loads and destroys any later
 * copy. That first Awake also sets the start mode and the language flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;






public class game_manager : MonoBehaviour {






	/// <summary>
	/// Static initialisers apply once per run; the values are not reset when scenes load.
	/// </summary>
	public	static int	gamegod_enemyship_select=1;



	public	static string	gamegod_myname="test";

	public	static int gamegod_startmode;
	public	static int gamegod_savedata_ready;
	public	static int gamegod_myship_select;
	public	static int gamegod_my_level;
	public	static int gamegod_enemy_level;
	public	static int gamegod_accumlated_my_level;
	public	static int gamegod_current_stage_level;
	public	static int gamegod_next_stage_level=1;
	public	static int gamegod_lastgame_result;
	public	static int gamegod_lastgame_win_point;
	public	static int gamegod_game_num;
	public	static int gamegod_win_point;
	public	static int gamegod_win_num;
	public	static int gamegod_draw_num;
	public	static int gamegod_kowin_num;
	public	static int gamegod_kolose_num;
	public	static int gamegod_lose_num;

	public	static int gamegod_s0_game_num;
	public	static int gamegod_s0_win_point;
	public	static int gamegod_s0_win_num;
	public	static int gamegod_s0_draw_num;
	public	static int gamegod_s0_kowin_num;
	public	static int gamegod_s0_kolose_num;
	public	static int gamegod_s0_lose_num;

	public	static int gamegod_s1_game_num;
	public	static int gamegod_s1_win_point;
	public	static int gamegod_s1_win_num;
	public	static int gamegod_s1_draw_num;
	public	static int gamegod_s1_kowin_num;
	public	static int gamegod_s1_kolose_num;
	public	static int gamegod_s1_lose_num;

	public	static int gamegod_s2_game_num;
	public	static int gamegod_s2_win_point;
	public	static int gamegod_s2_win_num;
	public	static int gamegod_s2_draw_num;
	public	static int gamegod_s2_kowin_num;
	public	static int gamegod_s2_kolose_num;
	public	static int gamegod_s2_lose_num;

	public	static int gamegod_fire_num;
	public	static int gamegod_hit_num;
	public	static int gamegod_critical_num;

	public	static int gamegod_total_houdan_stock;
	public	static int gamegod_this_battle_houdan;
	public	static int gamegod_this_battle_bonus_houdan;

	/// <summary>
	/// All ten start at -100.
	/// </summary>
	public	static int gamegod_pre10_win_point=-100;
	public	static int gamegod_pre9_win_point=-100;
	public	static int gamegod_pre8_win_point=-100;
	public	static int gamegod_pre7_win_point=-100;
	public	static int gamegod_pre6_win_point=-100;
	public	static int gamegod_pre5_win_point=-100;
	public	static int gamegod_pre4_win_point=-100;
	public	static int gamegod_pre3_win_point=-100;
	public	static int gamegod_pre2_win_point=-100;
	public	static int gamegod_pre1_win_point=-100;

	/// <summary>
	/// enemy_houdan reads these: bigdamage replaces each damage roll with one of up to 600 or 100,
	/// and mynodamage leaves the player ship's HP unchanged.
	/// </summary>
	public	static int gamegod_debug_bigdamage;
	public	static int gamegod_debug_shorttime;
	public	static int gamegod_debug_mynodamage;
	public	static int gamegod_debug_debugmode=0;

	public	static int gamegod_meichu_up;
	/// <summary>
	/// In enemy_houdan, bougyo_up1 and bougyo_up2 each cut damage to the player ship by 30%, and
	/// they lower or remove the chance of losing steering or screws.
	/// </summary>
	public	static int gamegod_bougyo_up1;
	public	static int gamegod_bougyo_up2;
	public	static int gamegod_houdan_up;
	public	static int gamegod_seisha_enable;
	public	static int gamegod_enemy_chakudan_disable;

	public	static int gamegod_systemlanguage;

	/// <summary>
	/// Above 9, enemy_houdan runs carrier mode; below 25 it also checks terrain.
	/// </summary>
	public	static	int gamegod_bonus_stage;
	public	static	int gamegod_bonus_lastgame_result;
	public	static	int gamegod_bonus_nextgame_stage;
	public	static	int gamegod_bonus_level1_number;
	public	static	int gamegod_bonus_level2_number;
	public	static	int gamegod_bonus_level3_number;
	public	static	int gamegod_bonus_level1_win_number;
	public	static	int gamegod_bonus_level2_win_number;
	public	static	int gamegod_bonus_level3_win_number;

	public	static	int gamegod_bonus2_lastgame_result;
	public	static	int gamegod_bonus2_nextgame_stage;
	public	static	int gamegod_bonus2_level1_number;
	public	static	int gamegod_bonus2_level2_number;
	public	static	int gamegod_bonus2_level3_number;
	public	static	int gamegod_bonus2_level1_win_number;
	public	static	int gamegod_bonus2_level2_win_number;
	public	static	int gamegod_bonus2_level3_win_number;

	public	static	int gamegod_bonus_plane_number;
	public	static	int gamegod_bonus_plane_attacked_number;//n-1...st time is one and so on ,0 means first attack

	public	static	int gamegod_chakudan_view_disable;

	public	static	int gamegod_ticket_to_bonus_stage;

	public	static	int gamegod_ads_privilege0;
	public	static	int gamegod_ads_privilege1;
	public	static	int gamegod_ads_privilege2;
	/// <summary>
	/// enemy_houdan applies a further 30% cut to damage on the player ship when this equals 72.
	/// </summary>
	public	static	int gamegod_ads_privilege3;	
	public	static	int gamegod_ads_privilege4;	

	/// <summary>
	/// Static guard set by the first Awake. Statics survive scene loads, so a later game_manager
	/// sees it true and destroys itself.
	/// </summary>
	public	static	bool gamegod_doubledOBJ;







	// Use this for initialization
	void Awake () {
		if(!gamegod_doubledOBJ){
			// Keeps this object when a new scene loads.
			DontDestroyOnLoad(gameObject);  
			gamegod_doubledOBJ=true;
			gamegod_startmode=1;//1:first start,2:reload start
			// The enum name of Application.systemLanguage is compared as a string: Japanese gives
			// 1, and every other language gives 0.
			string system_language=Application.systemLanguage.ToString();
			if(system_language=="Japanese"){
				gamegod_systemlanguage=1;
			}else{
				gamegod_systemlanguage=0;
			}
		}else{
			Destroy(gameObject);
		}
	}
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
