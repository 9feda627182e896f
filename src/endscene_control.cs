/*
 * Builds the end-of-game results screen from static fields on game_manager. Start finds every
 * Text, Image and Button by its scene object name, hides the wait image and the four rank labels,
 * and switches the history title to Japanese when the language value is 1. Update then rebuilds
 * the whole screen every frame. It computes the last battle's point, the 5- and 10-battle averages
 * and the trend-marker heights, and it writes bonus flags back to game_manager when those averages
 * pass fixed thresholds. Those flags decide which bonus covers disappear and which rank label
 * shows, and OnGotoStartPage stores a start mode before loading the start scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class endscene_control : MonoBehaviour
{
    /// <summary>
    /// Public references are overwritten in Start by name lookups, so any Inspector assignment is
    /// replaced once the scene starts.
    /// </summary>
    public Text ui_text_your_data;
    public Text ui_text_your_data2;
    public Text ui_text_your_data3;
    public Text ui_text_history_title;
    public Text ui_text_number_of_battle;
    public Text ui_text_recent_5_battle_average;
    public Text ui_text_recent_10_battle_average;
    public Text ui_text_competent;
    public Text ui_text_proficient;
    public Text ui_text_expert;
    public Text ui_text_master;
    public Button ui_button_gotostart;
    /// <summary>
    /// The ten trend markers form a chart: trend1 plots the battle just played, and trend2 to
    /// trend10 plot the stored pre1 to pre9 win points, from left to right.
    /// </summary>
    public Image ui_image_trend1;
    public Image ui_image_trend2;
    public Image ui_image_trend3;
    public Image ui_image_trend4;
    public Image ui_image_trend5;
    public Image ui_image_trend6;
    public Image ui_image_trend7;
    public Image ui_image_trend8;
    public Image ui_image_trend9;
    public Image ui_image_trend10;
    /// <summary>
    /// The bonus covers are hidden one by one as their matching flag on game_manager becomes
    /// nonzero; nothing here shows them again.
    /// </summary>
    public Image ui_image_bonus_cover1;
    public Image ui_image_bonus_cover2;
    public Image ui_image_bonus_cover3;
    public Image ui_image_bonus_cover4;
    public Image ui_image_wait_startscene;


    // Start is called before the first frame update
    void Start()
    {
        // Each lookup needs an active scene object with exactly this name and the right component;
        // otherwise GameObject.Find returns null and Start stops with a NullReferenceException.
        ui_text_your_data = GameObject.Find("Your_data").GetComponent<Text>();
        ui_text_your_data2 = GameObject.Find("Your_data2").GetComponent<Text>();
        ui_text_your_data3 = GameObject.Find("Your_data3").GetComponent<Text>();
        ui_text_history_title = GameObject.Find("Text_history_title").GetComponent<Text>();
        ui_text_number_of_battle = GameObject.Find("number of battle").GetComponent<Text>();
        ui_text_recent_5_battle_average = GameObject.Find("recent 5 battle average").GetComponent<Text>();
        ui_text_recent_10_battle_average = GameObject.Find("recent 10 battle average").GetComponent<Text>();
        ui_image_wait_startscene = GameObject.Find("image_wait_startscene").GetComponent<Image>();

        ui_image_trend1 = GameObject.Find("image_trend1").GetComponent<Image>();
        ui_image_trend2 = GameObject.Find("image_trend2").GetComponent<Image>();
        ui_image_trend3 = GameObject.Find("image_trend3").GetComponent<Image>();
        ui_image_trend4 = GameObject.Find("image_trend4").GetComponent<Image>();
        ui_image_trend5 = GameObject.Find("image_trend5").GetComponent<Image>();
        ui_image_trend6 = GameObject.Find("image_trend6").GetComponent<Image>();
        ui_image_trend7 = GameObject.Find("image_trend7").GetComponent<Image>();
        ui_image_trend8 = GameObject.Find("image_trend8").GetComponent<Image>();
        ui_image_trend9 = GameObject.Find("image_trend9").GetComponent<Image>();
        ui_image_trend10 = GameObject.Find("image_trend10").GetComponent<Image>();

        ui_image_bonus_cover1 = GameObject.Find("bonus_cover1").GetComponent<Image>();
        ui_image_bonus_cover2 = GameObject.Find("bonus_cover2").GetComponent<Image>();
        ui_image_bonus_cover3 = GameObject.Find("bonus_cover3").GetComponent<Image>();
        ui_image_bonus_cover4 = GameObject.Find("bonus_cover4").GetComponent<Image>();

        ui_text_competent = GameObject.Find("Text_Competent").GetComponent<Text>();
        ui_text_proficient = GameObject.Find("Text_Proficient").GetComponent<Text>();
        ui_text_expert = GameObject.Find("Text_Expert").GetComponent<Text>();
        ui_text_master = GameObject.Find("Text_Master").GetComponent<Text>();

        ui_button_gotostart = GameObject.Find("button_goto_startpage").GetComponent<Button>();

        Debug.Log("endscene_contorol; gamegod_last result");
        Debug.Log(game_manager.gamegod_lastgame_result);

        // The wait image starts hidden; no other method here turns it back on.
        ui_image_wait_startscene.gameObject.SetActive(false);

        // All rank labels start off so that Update alone decides which one, if any, is visible.
        ui_text_competent.enabled = false;
        ui_text_proficient.enabled = false;
        ui_text_expert.enabled = false;
        ui_text_master.enabled = false;

        // Only the title is translated; every text Update writes stays in English.
        if (game_manager.gamegod_systemlanguage == 1)
        {
            ui_text_history_title.text = "あなたのバトル履歴";
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Default point is the stored win point scaled down by ten, so 25 becomes 2.5, and it is
        // used as is while the level is below 1.
        float my_battle_point = game_manager.gamegod_lastgame_win_point / 10f;

        // From level 1 up, the result code replaces the win point: 100 or more counts as a win, 10
        // to 99 as a draw, lower as a loss. At level 2, a result of 120 gives 3, 50 gives 2 and 5
        // gives 1.
        if (game_manager.gamegod_my_level >= 1)
        {
            if (game_manager.gamegod_lastgame_result >= 100) // WIN
            {
                my_battle_point = game_manager.gamegod_my_level + 1f;
            }
            else if (game_manager.gamegod_lastgame_result >= 10) // DRAW
            {
                my_battle_point = game_manager.gamegod_my_level + 0f;
            }
            else // LOSE
            {
                my_battle_point = game_manager.gamegod_my_level - 1f;
            }
        }

        // Avg.Level adds 1 to the mean accumulated level, so 6 accumulated over 4 games shows
        // 2.50.
        ui_text_your_data.text = "PLAYER : " + game_manager.gamegod_myname.ToString() + "  \n" +
                                    "BWSDL         : " + game_manager.gamegod_game_num.ToString() + "/" + game_manager.gamegod_win_num.ToString() + "/" + game_manager.gamegod_kowin_num.ToString() + "/" + game_manager.gamegod_draw_num.ToString() + "/" + game_manager.gamegod_lose_num.ToString() + " \n" +
                                    "Total Battles = " + game_manager.gamegod_game_num.ToString() + " \n" +
                                    "Win Point     = " + game_manager.gamegod_win_point.ToString() + " \n" +
                                    "Avg.Win Point = " + ((float)game_manager.gamegod_win_point / game_manager.gamegod_game_num).ToString("F1") + " \n" +
                                    "Avg.Level     = " + (1f + (float)game_manager.gamegod_accumlated_my_level / game_manager.gamegod_game_num).ToString("F2");

        // Last Battle shows the raw result code, not the derived battle point.
        ui_text_your_data2.text = "Wins         = " + game_manager.gamegod_win_num.ToString() + " \n" +
                                    "Wins on Sink = " + game_manager.gamegod_kowin_num.ToString() + " \n" +
                                    "Loses        = " + game_manager.gamegod_lose_num.ToString() + "\n" +
                                    "Draws        = " + game_manager.gamegod_draw_num.ToString() + "\n" +
                                    "Last Battle  = " + game_manager.gamegod_lastgame_result.ToString() + "\n" +
                                    "Battle Stage = " + game_manager.gamegod_my_level.ToString();


        // Both rates are guarded for zero shots and show 0.0 then; 30 hits from 120 fires shows
        // 25.0.
        ui_text_your_data3.text = "Fires            = " + game_manager.gamegod_fire_num.ToString() + " \n" +
                                    "Hits             = " + game_manager.gamegod_hit_num.ToString() + " \n" +
                                    "Critical Hits    = " + game_manager.gamegod_critical_num.ToString() + " \n" +
                                    "Hit Rate(%)      = " + (game_manager.gamegod_fire_num == 0 ? 0f : 100f * game_manager.gamegod_hit_num / game_manager.gamegod_fire_num).ToString("F1") + " \n" +
                                    "Critical Rate(%) = " + (game_manager.gamegod_fire_num == 0 ? 0f : 100f * game_manager.gamegod_critical_num / game_manager.gamegod_fire_num).ToString("F1") + " \n" +
                                    "Battle Point    =  " + my_battle_point.ToString() + "\n" +
                                    "your battleship =  " + game_manager.gamegod_myship_select.ToString();




        ui_text_number_of_battle.text = "Number of Battle: " + game_manager.gamegod_game_num.ToString();

        // The 5-battle average and its bonuses are only computed once at least five games are
        // counted, so the pre1 to pre4 slots are filled.
        if (game_manager.gamegod_game_num >= 5)
        {
            // The current battle uses the level-based point, while the four earlier battles always
            // use their win point divided by ten.
            float pre5_battle_point = my_battle_point + game_manager.gamegod_pre1_win_point / 10f + game_manager.gamegod_pre2_win_point / 10f + game_manager.gamegod_pre3_win_point / 10f + game_manager.gamegod_pre4_win_point / 10f;
            ui_text_recent_5_battle_average.text = "Recent 5 Battle Average : " + (pre5_battle_point / 5).ToString("F2");

            // Both thresholds are tested on the same average: points 2, 1.5, 1.5, 2 and 2 sum to
            // 9, average 1.8, which sets meichu_up but not houdan_up (needs above 2.1).
            if (pre5_battle_point/5 > 1.5f)
            {
                // Flags are only ever set to 1 here and never cleared, so a bonus earned once
                // stays on every later frame and while the static field keeps its value.
                game_manager.gamegod_meichu_up = 1;
            }
            if (pre5_battle_point/5 > 2.1f)
            {
                game_manager.gamegod_houdan_up = 1;
            }

        }
        else
        {
            ui_text_recent_5_battle_average.text = "Don't have 5 Battles yet; Only " + game_manager.gamegod_game_num.ToString();
        }

        // The 10-battle average needs ten counted games so that pre1 to pre9 all hold real
        // results.
        if (game_manager.gamegod_game_num >= 10)
        {
            float pre10_battle_point = my_battle_point + game_manager.gamegod_pre1_win_point / 10f + game_manager.gamegod_pre2_win_point / 10f + game_manager.gamegod_pre3_win_point / 10f + game_manager.gamegod_pre4_win_point / 10f + game_manager.gamegod_pre5_win_point / 10f + game_manager.gamegod_pre6_win_point / 10f + game_manager.gamegod_pre7_win_point / 10f + game_manager.gamegod_pre8_win_point / 10f + game_manager.gamegod_pre9_win_point / 10f;
            ui_text_recent_10_battle_average.text = "Recent 10 Battle Average : " + (pre10_battle_point / 10).ToString("F2");

            // An average of exactly 1.8 or 2.4 does not qualify; the comparisons are strict.
            if (pre10_battle_point / 10 > 1.8f)
            {
                game_manager.gamegod_bougyo_up1 = 1;
            }

            if (pre10_battle_point / 10 > 2.4f)
            {
                game_manager.gamegod_bougyo_up2 = 1;
            }
        }
        else
        {
            ui_text_recent_10_battle_average.text = "Don't have 10 Battles yet; Only " + game_manager.gamegod_game_num.ToString();
        }

        // These checks run in a fixed order and each one turns the other labels off, so the last
        // set flag in the order meichu_up, bougyo_up1, houdan_up, bougyo_up2 decides the label.
        // With meichu_up and houdan_up both set, Expert shows and Competent is hidden. Covers, by
        // contrast, stay hidden cumulatively.
        if (game_manager.gamegod_meichu_up != 0)
        {
            ui_image_bonus_cover1.enabled = false;
            ui_text_competent.enabled = true;
            ui_text_proficient.enabled = false;
            ui_text_expert.enabled = false;
            ui_text_master.enabled = false;
        }
        if (game_manager.gamegod_bougyo_up1 != 0)
        {
            ui_image_bonus_cover2.enabled = false;
            ui_text_competent.enabled = false;
            ui_text_proficient.enabled = true;
            ui_text_expert.enabled = false;
            ui_text_master.enabled = false;
        }
        if (game_manager.gamegod_houdan_up != 0)
        {
            ui_image_bonus_cover3.enabled = false;
            ui_text_competent.enabled = false;
            ui_text_proficient.enabled = false;
            ui_text_expert.enabled = true;
            ui_text_master.enabled = false;
        }
        if (game_manager.gamegod_bougyo_up2 != 0)
        {
            ui_image_bonus_cover4.enabled = false;
            ui_text_competent.enabled = false;
            ui_text_proficient.enabled = false;
            ui_text_expert.enabled = false;
            ui_text_master.enabled = true;
        }

        // Marker height is 51 units per point above a baseline of -240, so a point of 0 sits at
        // -240 and a point of 3 sits at -87. Only the x positions are fixed per slot.
        ui_image_trend1.rectTransform.localPosition = new Vector2(-409.7f, 51f * my_battle_point - 240f);
        ui_image_trend2.rectTransform.localPosition = new Vector2(-318f, 51f * game_manager.gamegod_pre1_win_point / 10f - 240f);
        ui_image_trend3.rectTransform.localPosition = new Vector2(-227.1f, 51f * game_manager.gamegod_pre2_win_point / 10f - 240f);
        ui_image_trend4.rectTransform.localPosition = new Vector2(-137.9f, 51f *  game_manager.gamegod_pre3_win_point / 10f - 240f);
        ui_image_trend5.rectTransform.localPosition = new Vector2(-47.1f, 51f * game_manager.gamegod_pre4_win_point / 10f - 240f);
        ui_image_trend6.rectTransform.localPosition = new Vector2(43.5f, 51f * game_manager.gamegod_pre5_win_point / 10f - 240f);
        ui_image_trend7.rectTransform.localPosition = new Vector2(133.9f, 51f * game_manager.gamegod_pre6_win_point / 10f - 240f);
        ui_image_trend8.rectTransform.localPosition = new Vector2(222.5f, 51f * game_manager.gamegod_pre7_win_point / 10f - 240f);
        ui_image_trend9.rectTransform.localPosition = new Vector2(315f, 51f * game_manager.gamegod_pre8_win_point / 10f - 240f);
        ui_image_trend10.rectTransform.localPosition = new Vector2(404f, 51f * game_manager.gamegod_pre9_win_point / 10f - 240f);
    }

    public void OnGotoStartPage()
    {
        // game_manager fields are static, so the mode set here is still readable after the scene
        // change; it must be set before LoadLevel replaces this scene.
        game_manager.gamegod_startmode = 2;
        Application.LoadLevel("start v0 r0");
    }
}
