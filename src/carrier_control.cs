/*
 * Drives one enemy ship in a fleet of six. Start finds the ship's slot from its object name and
 * builds its hull and parked planes from the stage and the player's ship choice. It also lays out
 * the fleet and sets timers and waypoint tables. Update then runs every frame: it ramps speed,
 * steers toward a waypoint or the player's ship, launches planes, runs two round-robin scans that
 * brake near other ships or detect rams and groundings, and applies damage, smoke, repair and
 * sinking. Ships report rams to each other through OnCollisionReceive, which only sets a flag that
 * the struck ship's next Update acts on.
 */
using UnityEngine; 

public class carrier_control : MonoBehaviour
{

    /// <summary>
    /// Visible hull instantiated in Start from one of the mesh prefabs and parented to this object,
    /// so it follows every move and tilt Update applies to this transform.
    /// </summary>
    public GameObject g_my_ship_mesh;
    /// <summary>
    /// Found by the name myyamato in Start. Update steers bonus warships toward it, and both scans
    /// measure against it on their seventh step, so that object must exist when Start runs.
    /// </summary>
    public GameObject g_player_battleship;
    /// <summary>
    /// The prefab fields are never assigned in this class; Start and Update only instantiate them,
    /// so each prefab the chosen branch uses must already be set on the component.
    /// </summary>
    public GameObject prefab_akagi_mesh;
    public GameObject prefab_usscv_mesh;
    public GameObject prefab_critical_smoke;
    public GameObject prefab_final_explosion;
    /// <summary>
    /// The six fleet slots are filled in Start by GameObject.Find on enemy_carrier_1 to
    /// enemy_carrier_6. Start compares names against them to find my_carrier_id and repositions
    /// them for some stages, and both scans read their transforms, so all six must exist.
    /// </summary>
    public GameObject g_carrier_0;
    public GameObject g_carrier_1;
    public GameObject g_carrier_2;
    public GameObject g_carrier_3;
    public GameObject g_carrier_4;
    public GameObject g_carrier_5;
    /// <summary>
    /// Smoke effect attached once, when health first drops under 80; it is destroyed when the final
    /// explosion spawns.
    /// </summary>
    public GameObject g_critical_smoke;
    /// <summary>
    /// Holds only the most recent explosion; earlier explosions stay parented to the ship because
    /// nothing here destroys them.
    /// </summary>
    public GameObject g_final_explosion;

 

    public GameObject g_plane_one;
    /// <summary>
    /// Parked plane groups placed on the deck in Start, for carrier hulls only; their local offsets
    /// differ between the usscv and akagi decks.
    /// </summary>
    public GameObject g_plane_team1;
    public GameObject g_plane_team2;
    /// <summary>
    /// The single plane Update launches, whichever ship the player chose.
    /// </summary>
    public GameObject prefab_zero_one;
    public GameObject prefab_zero_team;
    public GameObject prefab_daun_one;
    public GameObject prefab_daun_team;

    public GameObject prefab_bismark_mesh;
    public GameObject prefab_repulse_mesh;



    /// <summary>
    /// Health, starting at 100. Under 80 it stops launches and brings smoke. Between 40 and 90 it
    /// slowly repairs, and under 5 it slowly drains. At or below zero the final explosion and
    /// sinking follow.
    /// </summary>
    public float carrier_HP;
    /// <summary>
    /// Seconds since Start, summed from Time.deltaTime; every timed phase in Update compares
    /// against it.
    /// </summary>
    public float all_time;
    /// <summary>
    /// Time at which the ship begins to move and, in stages below 5, to launch planes.
    /// </summary>
    public float start_time;
    /// <summary>
    /// Counts seconds spent sinking; it only grows.
    /// </summary>
    public float sink_time;
    /// <summary>
    /// Time at which the speed ramp that begins at start_time reaches move_speed_max.
    /// </summary>
    private float cruse_start_time;
    private float move_speed;
    private float move_speed_max;
    /// <summary>
    /// Launch start time for carriers in stages above 15, drawn per stage in Start.
    /// </summary>
    private float plane_start_time_bonus2;
    /// <summary>
    /// Speed used for this frame's move: move_speed scaled by the damage ratio and the proximity
    /// brake, recomputed each Update.
    /// </summary>
    public float actual_move_speed;
 

    /// <summary>
    /// Last distances measured by the proximity scan, from points ahead of and beside the bow to
    /// another ship. They keep their values between frames, and a frame that skips a measurement
    /// reuses them.
    /// </summary>
    private float carrier_forward_distance;
    private float carrier_right_distance;

    /// <summary>
    /// Seconds since the last launch; it is reset on each launch and grows only while the launch
    /// phase is active.
    /// </summary>
    private float plane_takeoff_timer;
    /// <summary>
    /// Seconds spent with an empty plane stock.
    /// </summary>
    private float plane_not_takeoff_timer;

    /// <summary>
    /// Speed multiplier. It is 1 when intact, 0.2 once health first falls under 80, and 0.1 after
    /// this ship rams something or runs aground; whichever was set last holds.
    /// </summary>
    public float damage_speed_ratio;

    /// <summary>
    /// Proximity brake. Each close reading in the scan cuts it by a factor of 0.9, and it climbs
    /// back by 0.1 per second, capped at 1.
    /// </summary>
    public float speed_control_factor;

    /// <summary>
    /// Stage code: the manager's bonus stage value minus 10. Below 5 it selects waypoint paths and
    /// below 9 calm-sea hulls. The values 0, 1, 2 and 20, 21, 22 pick fleet layouts, and values
    /// above 15 give short start times and bonus attack timings.
    /// </summary>
    public int stage_start_setup;
    
 
    

    /// <summary>
    /// Point the ship steers toward. The start phase, the waypoint steps and the bonus chase all
    /// rewrite it.
    /// </summary>
    private Vector3 target_position;
    private Vector3 akagi_y_offset;
    private Vector3 usscv_y_offset;
    /// <summary>
    /// Added to every waypoint target; Start picks one of the two per-hull offsets for it by
    /// carrier_type.
    /// </summary>
    private Vector3 carrier_y_offset;
    private int select_operation;
    

    /// <summary>
    /// Which waypoint of the path row is current, from 0 to 2; it only ever advances.
    /// </summary>
    private int target_number;
    private int myship_select;
    private int ship_carrier_collision_detect;
    /// <summary>
    /// Step of the proximity scan, from 0 to 6. Steps 0 to 5 name fleet slots and step 6 the
    /// player's ship, with one step per frame.
    /// </summary>
    private int carrier_scan;
    
    /// <summary>
    /// Set to 1 by OnCollisionReceive and never cleared here; collision_receive_ena limits its
    /// effect to a single time.
    /// </summary>
    private int collision_receive;
    
    /// <summary>
    /// Stays 1 until this ship rams another ship or runs aground; after that it sends no more rams.
    /// </summary>
    private int collision_send_ena;

    /// <summary>
    /// Step of the ram check. It cycles 0 to 6 like carrier_scan but is a separate counter.
    /// </summary>
    private int carrier_collision_check_scan;

    private int bonus_stage_game_collision;

    /// <summary>
    /// Planes left to launch, starting at 24; the empty-stock wait in Update refills it to 24.
    /// </summary>
    private int attack_plane_num;

    /// <summary>
    /// Index into minor_off_set_target, so it must be 0 to 5; nothing in this class sets it.
    /// </summary>
    public int carrier_select_id;
    /// <summary>
    /// A value of 1 picks the usscv waypoint offset; any other value picks the akagi one.
    /// </summary>
    public int carrier_type;
    /// <summary>
    /// Damage state: 0 means no smoke yet, 1 smoke shown, and 2 final explosion done. Each step
    /// happens only once.
    /// </summary>
    public int critical_smoke_ena;

    public int collision_receive_ena;

    /// <summary>
    /// Fleet slot 0 to 5, found from the object's name. It indexes carrier_path_select and
    /// magor_offset_bonus_battleship and decides the bonus-stage hull; it stays 0 if the name
    /// matches no slot.
    /// </summary>
    public int my_carrier_id;
    public int ship_type_id;  //0= carrier, 1= bismark, 2 = repulse

    /// <summary>
    /// Time after which non-carrier ships chase the player. Only stages above 15 set it; otherwise
    /// it keeps its default of 0.
    /// </summary>
    public float bonus_battleship_attackstart;

 
 

    /// <summary>
    /// Position read in Start after the bonus layout but before the stage 0 to 2 layout block; its
    /// only use is to derive target_goal_position.
    /// </summary>
    private Vector3 original_position; 
    /// <summary>
    /// Default target, 10000 units along negative z from original_position.
    /// </summary>
    private Vector3 target_goal_position;
    private Vector3 target_offset_position_for_torped;
    /// <summary>
    /// Per-ship spread added to each waypoint, so ships on the same path row aim at different
    /// points when their carrier_select_id differs.
    /// </summary>
    private Vector3[] minor_off_set_target = new Vector3[6];
    /// <summary>
    /// Offset from the player's ship that each bonus warship steers to, indexed by my_carrier_id.
    /// </summary>
    private Vector3[] magor_offset_bonus_battleship = new Vector3[6];

    /// <summary>
    /// Waypoints by path row and step. Start fills rows 0 to 2 and steps 0 to 2 only for stages 0
    /// to 2; every other cell stays at the zero vector.
    /// </summary>
    private Vector3[,] major_target = new Vector3[3,6] ;
    /// <summary>
    /// Path row for each fleet slot; this ship reads only its own entry, by my_carrier_id.
    /// </summary>
    private int[] carrier_path_select = new int[6];


    
    
     

   
    /// <summary>
    /// First AudioSource on this object; it plays for rams sent, rams received and groundings.
    /// </summary>
    public AudioSource sound_big_explosion;


    /// <summary>
    /// my_carrier_id is resolved before anything else because the bonus-stage hull choice and the
    /// path tables both depend on it.
    /// </summary>
    void Start()
    {
        // Player's ship choice: 0 picks the usscv hull and its planes, and any other value picks
        // the akagi hull.
        myship_select = game_manager.gamegod_myship_select;
        
        carrier_HP = 100.0f;
		attack_plane_num = 24;
        
        // Example: a manager bonus stage of 30 gives 20, the first bonus layout, and a value of 10
        // gives 0.
        stage_start_setup = game_manager.gamegod_bonus_stage - 10;
   

        g_carrier_0 = GameObject.Find("enemy_carrier_1");
        g_carrier_1 = GameObject.Find("enemy_carrier_2");
        g_carrier_2 = GameObject.Find("enemy_carrier_3");
        g_carrier_3 = GameObject.Find("enemy_carrier_4");
        g_carrier_4 = GameObject.Find("enemy_carrier_5");
        g_carrier_5 = GameObject.Find("enemy_carrier_6");

        

        // Each comparison is separate, so the last matching slot would win; the six names differ,
        // so at most one matches.
        if (this.name == g_carrier_0.name)
        {
            my_carrier_id = 0;
        }
        if (this.name == g_carrier_1.name)
        {
            my_carrier_id = 1;
        }
        if (this.name == g_carrier_2.name)
        {
            my_carrier_id = 2;
        }
        if (this.name == g_carrier_3.name)
        {
            my_carrier_id = 3;
        }
        if (this.name == g_carrier_4.name)
        {
            my_carrier_id = 4;
        }
        if (this.name == g_carrier_5.name)
        {
            my_carrier_id = 5;
        }


        // Below 9 every ship gets a carrier hull with two parked plane groups, whatever its slot.
        // ship_type_id is therefore 0, and the bonus chase in Update never applies.
        if (stage_start_setup < 9) //calm sea mode
        {
            
            if (myship_select == 0)
            {
                // The hull is instantiated at the origin and then reparented, so only the local
                // values set next decide where it sits.
                g_my_ship_mesh = (GameObject)Instantiate(prefab_usscv_mesh, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                g_my_ship_mesh.transform.parent = this.transform;
                // The usscv hull sits 16.9 units up and the akagi hull at 0; the deck plane
                // offsets in each branch differ to match.
                g_my_ship_mesh.transform.localPosition = new Vector3(0.0f, 16.9f, 0.0f);
                
                g_my_ship_mesh.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));


                
                // Two parked groups of the same prefab, placed forward and aft on the deck, each
                // shrunk to 0.07.
                g_plane_team1 = (GameObject)Instantiate(prefab_daun_team, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                g_plane_team1.transform.parent = this.transform;
                g_plane_team1.transform.localPosition = new Vector3(-3.4f, 14.9f, 29.2f);
          
                g_plane_team1.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
                // This 0.07 scale applies only to the daun groups; the zero_team groups in the
                // other branch keep their prefab scale.
                g_plane_team1.transform.localScale = new Vector3(0.07f, 0.07f, 0.07f);
                
                //----------------------------------------------------------------------------
                g_plane_team2 = (GameObject)Instantiate(prefab_daun_team, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                g_plane_team2.transform.parent = this.transform;
                g_plane_team2.transform.localPosition = new Vector3(-3.8f, 14.9f, 3.499f);
                
                
                g_plane_team2.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
                g_plane_team2.transform.localScale = new Vector3(0.07f, 0.07f, 0.07f);
                //------------------------------------------------------------------------------------
                ship_type_id = 0;
            }
            else
            {
                g_my_ship_mesh = (GameObject)Instantiate(prefab_akagi_mesh, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                g_my_ship_mesh.transform.parent = this.transform;
                g_my_ship_mesh.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                
                g_my_ship_mesh.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));


               // akagi deck groups: both at x 1.8, 23.5 units apart along the deck.
               g_plane_team1 = (GameObject)Instantiate(prefab_zero_team, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                g_plane_team1.transform.parent = this.transform;
                g_plane_team1.transform.localPosition = new Vector3(1.8f, 16.75f, 0.0f);
          
                g_plane_team1.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
                
                //----------------------------------------------------------------------------
                g_plane_team2 = (GameObject)Instantiate(prefab_zero_team, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                g_plane_team2.transform.parent = this.transform;
                g_plane_team2.transform.localPosition = new Vector3(1.8f, 16.75f, -23.5f);
                
                g_plane_team2.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
                ship_type_id = 0;
                //------------------------------------------------------------------------------------
            }
        }
        else //bonus stage mode
        {
            // In bonus mode the slot decides the ship. Slots 0 and 1 are carriers, 2 and 3 are
            // bismark (type 1), and 4 and 5 are repulse (type 2). Only the carrier hull follows
            // the player's ship choice.
            if (myship_select == 0)
            {

               

                // Slots 0 and 1 get the same carrier hull and plane setup as in calm-sea mode.
                if (my_carrier_id < 2)
                {
                    ship_type_id = 0;
                    g_my_ship_mesh = (GameObject)Instantiate(prefab_usscv_mesh, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                    g_my_ship_mesh.transform.parent = this.transform;
                    g_my_ship_mesh.transform.localPosition = new Vector3(0.0f, 16.9f, 0.0f);

                    g_my_ship_mesh.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));



                    g_plane_team1 = (GameObject)Instantiate(prefab_daun_team, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                    g_plane_team1.transform.parent = this.transform;
                    g_plane_team1.transform.localPosition = new Vector3(-3.4f, 14.9f, 29.2f);

                    g_plane_team1.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
                    g_plane_team1.transform.localScale = new Vector3(0.07f, 0.07f, 0.07f);

                    //----------------------------------------------------------------------------
                    g_plane_team2 = (GameObject)Instantiate(prefab_daun_team, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                    g_plane_team2.transform.parent = this.transform;
                    g_plane_team2.transform.localPosition = new Vector3(-3.8f, 14.9f, 3.499f);


                    g_plane_team2.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
                    g_plane_team2.transform.localScale = new Vector3(0.07f, 0.07f, 0.07f);
                    //------------------------------------------------------------------------------------
                }
                else if (my_carrier_id < 4)
                {
                     ship_type_id = 1;
                     // Warships get no parked planes, and their non-zero type id keeps them out of
                     // launching in Update.
                     g_my_ship_mesh = (GameObject)Instantiate(prefab_bismark_mesh, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                     g_my_ship_mesh.transform.parent = this.transform;
                     g_my_ship_mesh.transform.localPosition = new Vector3(0.0f, 0.2f, 0.0f);

                     g_my_ship_mesh.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
                  

                }
                else
                {
                    
                    ship_type_id = 2;

                    g_my_ship_mesh = (GameObject)Instantiate(prefab_repulse_mesh, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                    g_my_ship_mesh.transform.parent = this.transform;
                    g_my_ship_mesh.transform.localPosition = new Vector3(0.0f, 0.2f, 0.0f);

                    g_my_ship_mesh.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));

                }
				
			}
			 else
            {
                // Same slot split as the branch above, with the akagi hull and zero planes for
                // slots 0 and 1.
                if (my_carrier_id < 2)
				{
                    
                    ship_type_id = 0;
                    g_my_ship_mesh = (GameObject)Instantiate(prefab_akagi_mesh, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                    g_my_ship_mesh.transform.parent = this.transform;
                    g_my_ship_mesh.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

                    g_my_ship_mesh.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));


                    g_plane_team1 = (GameObject)Instantiate(prefab_zero_team, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                    g_plane_team1.transform.parent = this.transform;
                    g_plane_team1.transform.localPosition = new Vector3(1.8f, 16.75f, 0.0f);

                    g_plane_team1.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));

                    //----------------------------------------------------------------------------
                    g_plane_team2 = (GameObject)Instantiate(prefab_zero_team, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                    g_plane_team2.transform.parent = this.transform;
                    g_plane_team2.transform.localPosition = new Vector3(1.8f, 16.75f, -23.5f);

                    g_plane_team2.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
                    ship_type_id = 0;
                    //------------------------------------------------------------------------------------

                }
                else if (my_carrier_id < 4)
                {
                    ship_type_id = 1;
                    g_my_ship_mesh = (GameObject)Instantiate(prefab_bismark_mesh, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                    g_my_ship_mesh.transform.parent = this.transform;
                    g_my_ship_mesh.transform.localPosition = new Vector3(0.0f, 0.2f, 0.0f);

                    g_my_ship_mesh.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));


                }
                else
                {

                    ship_type_id = 2;

                    g_my_ship_mesh = (GameObject)Instantiate(prefab_repulse_mesh, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                    g_my_ship_mesh.transform.parent = this.transform;
                    g_my_ship_mesh.transform.localPosition = new Vector3(0.0f, 0.2f, 0.0f);

                    g_my_ship_mesh.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));

                }
			
			 
            }	
			
			
	
        }
		

		// Every ship's Start runs this block, so all six end at the same fixed points whichever
		// ship runs first. All face 180 degrees, toward negative z.
		if(stage_start_setup == 20)
		{
			g_carrier_0.transform.position =  new Vector3(-1979.0f, 0.0f, 2005.0f);
			g_carrier_0.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f) ;
			g_carrier_1.transform.position =  new Vector3(-1527.0f, 0.0f, 2019.0f);
			g_carrier_1.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f) ;
			
			g_carrier_2.transform.position =  new Vector3(-1994.0f, 0.0f, 1512.0f);
			g_carrier_2.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f) ;
			g_carrier_3.transform.position =  new Vector3(-1497.0f, 0.0f, 1514.0f);
			g_carrier_3.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f) ;
			
			g_carrier_4.transform.position =  new Vector3(-2001.0f, 0.0f, 1003.0f);
			g_carrier_4.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f) ;
			g_carrier_5.transform.position =  new Vector3(-1493.0f, 0.0f, 1008.0f);
			g_carrier_5.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f) ;
			
			
			
			
			
		}
		else if(stage_start_setup == 21)
		{
			// Stage 21 keeps the same two-column grid with the columns closer together and the
			// rows spread further apart than in stage 20.
			g_carrier_0.transform.position =  new Vector3(-1979.0f, 0.0f, 2405.0f);
			g_carrier_0.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f) ;
			g_carrier_1.transform.position =  new Vector3(-1727.0f, 0.0f, 2419.0f);
			g_carrier_1.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f) ;
			
			g_carrier_2.transform.position =  new Vector3(-1994.0f, 0.0f, 1512.0f);
			g_carrier_2.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f) ;
			g_carrier_3.transform.position =  new Vector3(-1797.0f, 0.0f, 1514.0f);
			g_carrier_3.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f) ;
			
			g_carrier_4.transform.position =  new Vector3(-2001.0f, 0.0f, 803.0f);
			g_carrier_4.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f) ;
			g_carrier_5.transform.position =  new Vector3(-1793.0f, 0.0f, 808.0f);
			g_carrier_5.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f) ;
			
			
			
			
			
		}
		else if(stage_start_setup == 22)
		{
			// Stage 22 uses a staggered layout instead of an even grid.
			g_carrier_0.transform.position =  new Vector3(-2479.0f, 0.0f, 2505.0f);
			g_carrier_0.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f) ;
			g_carrier_1.transform.position =  new Vector3(-1527.0f, 0.0f, 2219.0f);
			g_carrier_1.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f) ;
			
			g_carrier_2.transform.position =  new Vector3(-1694.0f, 0.0f, 1312.0f);
			g_carrier_2.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f) ;
			g_carrier_3.transform.position =  new Vector3(-1497.0f, 0.0f, 1314.0f);
			g_carrier_3.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f) ;
			
			g_carrier_4.transform.position =  new Vector3(-1601.0f, 0.0f, 703.0f);
			g_carrier_4.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f) ;
			g_carrier_5.transform.position =  new Vector3(-1493.0f, 0.0f, 708.0f);
			g_carrier_5.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f) ;
			
			
			
		}
		
		

        // This is read after the bonus layout above, so for stages 20 to 22 it is the ship's new
        // place.
        original_position = this.transform.position;
        target_goal_position = original_position + new Vector3(0.0f, 0.0f, -10000.0f);

        target_position = target_goal_position;

        g_player_battleship = GameObject.Find("myyamato");

       all_time = 0.0f;
       
       sink_time = 0.0f;

       // Gives 50 to 150 seconds; stage 1 scales this to 40 to 120 and stage 2 to 25 to 75.
       // Example: Random.value 0.5 gives 100, or 50 in stage 2.
       start_time = 100.0f * Random.value + 50.0f;
       if(stage_start_setup == 1)
       {
           start_time = start_time * 0.8f;
       }
       else if(stage_start_setup == 2)
       {
           start_time = start_time *0.5f;
       }

       // The ramp lasts 80 to 110 seconds. Example: a start of 100 and a random value of 0.5 put
       // full speed at 195.
       cruse_start_time = start_time + 80.0f + 30.0f * Random.value;

        // Stages above 15 skip the wait: movement starts at 1 second and full speed comes at 3.
        // Launch and attack times follow: stage 20 launches at 100 to 250 and attacks at 50 to 110
        // seconds. Stage 21 uses 50 to 150 and 30 to 60, and any other stage 15 to 35 and 3 to 13.
        if (stage_start_setup > 15)
        {
            start_time = 1.0f;
            cruse_start_time = 3.0f;

			if(stage_start_setup == 20)
			{
				 plane_start_time_bonus2 = 150.0f * Random.value + 100.0f;                                     
				 bonus_battleship_attackstart = 60.0f * Random.value + 50.0f;
			}
			else if(stage_start_setup == 21)
			{
				 plane_start_time_bonus2 = 100.0f * Random.value + 50.0f;                                     
				 bonus_battleship_attackstart = 30.0f * Random.value + 30.0f;
			}
			else
			{
				 plane_start_time_bonus2 = 20.0f * Random.value + 15.0f;                                     
				 bonus_battleship_attackstart = 10.0f * Random.value + 3.0f;
			}
			
        }

        // Both plane timers start at zero; the first launch then needs more than 10 seconds of
        // active launch phase.
        plane_takeoff_timer = 0.0f;
        plane_not_takeoff_timer = 0.0f;

       // Speed starts at 0 and, before scaling, never exceeds 6 units per second.
       move_speed = 0.0f;
       move_speed_max = 6.0f;
       actual_move_speed = 0.0f;

	   
	
	   
     

       target_number = 0;
       ship_carrier_collision_detect=0;
       carrier_scan=0;
       collision_receive=0;
       // Both ram flags start enabled; each is cleared once and never set again here.
       collision_receive_ena=1;
       collision_send_ena=1;
       damage_speed_ratio = 1.0f;


       carrier_collision_check_scan=0;
       critical_smoke_ena = 0;

       select_operation = 0;

        // Both offsets are zero as set here, so either choice by carrier_type adds nothing to the
        // targets.
        akagi_y_offset = new Vector3(0.0f, 0.0f, 0.0f);
        usscv_y_offset = new Vector3(0.0f, 0.0f, 0.0f);


        
        speed_control_factor = 1.0f;

        carrier_y_offset = akagi_y_offset;
        if (carrier_type == 1)
        {
            carrier_y_offset = usscv_y_offset;
        }

		 
		
		 
		
		// Per-ship spreads of up to 70 units, added to every waypoint.
		minor_off_set_target[0] = new Vector3(-50.0f,  0.0f, 0.0f);
		minor_off_set_target[1] = new Vector3( 50.0f,  0.0f, 20.0f);
		minor_off_set_target[2] = new Vector3(-20.0f,  0.0f, 50.0f);
		minor_off_set_target[3] = new Vector3(  0.0f,  0.0f,  0.0f);
		minor_off_set_target[4] = new Vector3(  0.0f,  0.0f, 70.0f);
		minor_off_set_target[5] = new Vector3( 20.0f,  0.0f,-50.0f);

	    // Chase offsets from the player's ship, mostly toward negative x; slots 0 and 1 share the
	    // same point.
	    magor_offset_bonus_battleship[0] = new Vector3(-2000.0f, 0.0f, 0.0f);
	    magor_offset_bonus_battleship[1] = new Vector3(-2000.0f, 0.0f, 0.0f);
	    magor_offset_bonus_battleship[2] = new Vector3(-1000.0f, 0.0f, -200.0f);
	    magor_offset_bonus_battleship[3] = new Vector3( -600.0f, 0.0f, 700.0f);
	    magor_offset_bonus_battleship[4] = new Vector3( -800.0f, 0.0f, -1000.0f);
	    magor_offset_bonus_battleship[5] = new Vector3( -200.0f, 0.0f, 1000.0f);

        
        // Stage 0 puts every slot on path row 0.
        if (stage_start_setup == 0)
        {
            carrier_path_select[0] = 0;
		    carrier_path_select[1] = 0;
		    carrier_path_select[2] = 0;
		    carrier_path_select[3] = 0;
		    carrier_path_select[4] = 0;
		    carrier_path_select[5] = 0;

            major_target[0, 0] = new Vector3(-983.0f, 0.0f, -120.0f);
            major_target[0, 1] = new Vector3(-1004.0f, 0.0f, -492.0f);
            major_target[0, 2] = new Vector3(-1405.0f, 0.0f, -1154.0f);
            major_target[1, 0] = new Vector3(-1570.0f, 0.0f, -28.0f);
            major_target[1, 1] = new Vector3(-1474.0f, 0.0f, -468.0f);
            major_target[1, 2] = new Vector3(-1474.0f, 0.0f, -1163.0f);
            major_target[2, 0] = new Vector3(-1282.0f, 0.0f, -16.0f);
            major_target[2, 1] = new Vector3(-994.0f, 0.0f, -256.0f);
            major_target[2, 2] = new Vector3(-593.0f, 0.0f, -1289.0f);
		 

            // Every ship's Start rolls this, and any roll under 0.5 moves slot 0 to this same
            // point.
            if (Random.value < 0.5f)
            {
                g_carrier_0.transform.position = new Vector3(-918.0f, 0.0f, 237.0f);
                g_carrier_0.transform.eulerAngles = new Vector3(0.0f, 160.0f, 0.0f);
                carrier_path_select[0] = 0;
            }
        }
        else if (stage_start_setup == 1)
        {
            // Stage 1 puts slots 0 and 1 on path row 0, slots 2 to 4 on row 1 and slot 5 on row 2.
            g_carrier_0.transform.position = new Vector3(-1511.0f, 0.0f, 407.0f);
            g_carrier_0.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
            carrier_path_select[0] = 0;

            g_carrier_1.transform.position = new Vector3(-1723.0f, 0.0f, 283.0f);
            g_carrier_1.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
            carrier_path_select[1] = 0;

            g_carrier_2.transform.position = new Vector3(-1043.0f, 0.0f, 283.0f);
            g_carrier_2.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
            carrier_path_select[2] = 1;

            g_carrier_3.transform.position = new Vector3(-407.0f, 0.0f, 399.0f);
            g_carrier_3.transform.eulerAngles = new Vector3(0.0f, 220.0f, 0.0f);
            carrier_path_select[3] = 1;

            g_carrier_4.transform.position = new Vector3(-519.0f, 0.0f, -113.0f);
            g_carrier_4.transform.eulerAngles = new Vector3(0.0f, 270.0f, 0.0f);
            carrier_path_select[4] = 1;

            g_carrier_5.transform.position = new Vector3(-227.0f, 0.0f, -581.0f);
            g_carrier_5.transform.eulerAngles = new Vector3(0.0f, 220.0f, 0.0f);
            carrier_path_select[5] = 2;


            major_target[0, 0] = new Vector3(-1452.0f, 0.0f, -616.0f);
            major_target[0, 1] = new Vector3(-1452.0f, 0.0f, -1353.0f);
            major_target[0, 2] = new Vector3(-1405.0f, 0.0f, -2654.0f);
            major_target[1, 0] = new Vector3(-988.0f, 0.0f, -344.0f);
            major_target[1, 1] = new Vector3(-780.0f, 0.0f, -787.0f);
            major_target[1, 2] = new Vector3(-294.0f, 0.0f, -2416.0f);
            major_target[2, 0] = new Vector3(-510.0f, 0.0f, -1078.0f);
            major_target[2, 1] = new Vector3(-590.0f, 0.0f, -2200.0f);
            major_target[2, 2] = new Vector3(-793.0f, 0.0f, -3289.0f);
        }
        else if (stage_start_setup == 2)
        {
            // Stage 2 puts slots 0 to 2 on row 0 and slots 3 to 5 on row 1; row 2 is filled but no
            // slot selects it.
            g_carrier_0.transform.position = new Vector3(-1461.0f, 0.0f, 377.0f);
            g_carrier_0.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
            carrier_path_select[0] = 0;

            g_carrier_1.transform.position = new Vector3(-1368.0f, 0.0f, -344.0f);
            g_carrier_1.transform.eulerAngles = new Vector3(0.0f, 170.0f, 0.0f);
            carrier_path_select[1] = 0;

            g_carrier_2.transform.position = new Vector3(-1547.0f, 0.0f, -376.0f);
            g_carrier_2.transform.eulerAngles = new Vector3(0.0f, 160.0f, 0.0f);
            carrier_path_select[2] = 0;

            g_carrier_3.transform.position = new Vector3(-135.0f, 0.0f, -660.0f);
            g_carrier_3.transform.eulerAngles = new Vector3(0.0f, 220.0f, 0.0f);
            carrier_path_select[3] = 1;

            g_carrier_4.transform.position = new Vector3(-294.0f, 0.0f, -522.0f);
            g_carrier_4.transform.eulerAngles = new Vector3(0.0f, 220.0f, 0.0f);
            carrier_path_select[4] = 1;

            g_carrier_5.transform.position = new Vector3(-950.0f, 0.0f, -509.0f);
            g_carrier_5.transform.eulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
            carrier_path_select[5] = 1;

            major_target[0, 0] = new Vector3(-1452.0f, 0.0f, -616.0f);
            major_target[0, 1] = new Vector3(-1452.0f, 0.0f, -1353.0f);
            major_target[0, 2] = new Vector3(-1305.0f, 0.0f, -2654.0f);
            major_target[1, 0] = new Vector3(-563.0f, 0.0f, -1092.0f);
            major_target[1, 1] = new Vector3(-493.0f, 0.0f, -2096.0f);
            major_target[1, 2] = new Vector3(-294.0f, 0.0f, -3416.0f);
            major_target[2, 0] = new Vector3(-510.0f, 0.0f, -1078.0f);
            major_target[2, 1] = new Vector3(-590.0f, 0.0f, -2200.0f);
            major_target[2, 2] = new Vector3(-793.0f, 0.0f, -3289.0f);

        }

        // This object needs at least one AudioSource, because indexing an empty array throws.
        AudioSource[] sounds = GetComponents<AudioSource>();
        sound_big_explosion = sounds[0];
    }

    /// <summary>
    /// Each frame runs timing and speed, targeting, turning and waypoint steps, plane launch, the
    /// two scans, movement, then damage effects. The scans run before movement, so a brake applied
    /// this frame already slows this frame's move.
    /// </summary>
    void Update()
    {

       
        all_time += Time.deltaTime;
        // Before start_time the ship holds still and its target is reset every frame. Stages below
        // 5 use waypoint 0 of the path plus the spreads; other stages use the far goal.
        if (all_time < start_time)
        {
            move_speed = 0.0f;
            if (stage_start_setup < 5)
            {
                target_position = major_target[carrier_path_select[my_carrier_id], 0] + minor_off_set_target[carrier_select_id] + carrier_y_offset;
            }
            else
            {
                target_position = target_goal_position;
            }
           
        }
        else if (all_time < cruse_start_time)
        {
           
           
           
            // Linear ramp. With start 100, cruise 200 and all_time 150, speed is 6*50/100 = 3.
            move_speed = move_speed_max * (all_time - start_time) / (cruse_start_time - start_time);
        }
        else
        {
           
            move_speed = move_speed_max;
        }

  		
		// For warships this overrides every other target on each frame after attack start, so they
		// keep following the player's moving ship.
		if(all_time > bonus_battleship_attackstart)  
        {
           
            if(ship_type_id != 0)
            {
                 target_position = g_player_battleship.transform.position + magor_offset_bonus_battleship[my_carrier_id];
            }
            
        }

        float target_distance;

        target_distance = Vector3.Distance(target_position, transform.position);
        

        // The ship turns only when farther than 100 units and past start_time. The Slerp fraction
        // is deltaTime*0.01*speed, for example 1/60*0.01*6 = 0.001 per frame, so turns are slow
        // and scale with speed.
        if (target_distance > 100.0f  && all_time > start_time)
        {
            
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target_position - transform.position), Time.deltaTime * 0.01f * move_speed);
        }
        else if (target_distance < 100.0f && target_number == 0)
        {
            target_position = major_target[carrier_path_select[my_carrier_id], 1] + minor_off_set_target[carrier_select_id] + carrier_y_offset;
            target_number = 1;
        }
        else if (target_distance < 100.0f && target_number == 1)
        {
            target_position = major_target[carrier_path_select[my_carrier_id], 2] + minor_off_set_target[carrier_select_id] + carrier_y_offset;
            target_number = 2;
        }
        else if (target_distance < 100.0f && target_number == 2)
        {
            // Reached after waypoint 2. target_number stays 2, so while the ship is near this
            // point it just keeps reassigning the same target.
            target_position = new Vector3(-1410.0f, 0.0f, -4523.0f);
        }
		

        // Launch phase: stages below 5 after start_time, or carriers in stages above 15 after
        // their drawn launch time. Stages 5 to 15 never launch.
        if ((all_time > start_time && stage_start_setup < 5) || (all_time > plane_start_time_bonus2 && stage_start_setup > 15 && ship_type_id == 0))
        {
            plane_takeoff_timer += Time.deltaTime;
           
            // One plane launches every 10 seconds while stock lasts and health is above 80. The
            // timer keeps running while health is low, so the next launch comes on the first frame
            // health is back above 80.
            if (plane_takeoff_timer > 10.0f && attack_plane_num > 0  && carrier_HP > 80.0f )
            {
                attack_plane_num -= 1;
                plane_takeoff_timer = 0.0f;
                GameObject plane_one = (GameObject)Instantiate(prefab_zero_one, transform.position, transform.rotation);
                // Parity after the decrement alternates the tags. 24 becomes 23, which is odd, so
                // a bomb; then 22 gives a topedo tag, and so on, making 12 of each per stock.
                if (attack_plane_num % 2 == 0)
                {
                    plane_one.tag = "topedo";
                }
                else
                {
                    plane_one.tag = "bomb";
                }
            }

        }

        // After an empty deck, the stock refills to 24 once 120 s have passed, and the timer
        // starts again for the next empty spell.
        if (attack_plane_num <= 0)
        {
            plane_not_takeoff_timer += Time.deltaTime;
            if (plane_not_takeoff_timer > 120.0f)
            {
                attack_plane_num = 24;
                plane_not_takeoff_timer = 0.0f;
            }
        }
        


        // Each scan checks one target per frame, so any pair of ships is tested once every seven
        // frames.
        carrier_collision_detect_scan();

        carrier_collision_check();


        // Example: full speed 6, smoke ratio 0.2 and brake 0.9 give 1.08 units per second along
        // the ship's forward axis.
        actual_move_speed = move_speed * damage_speed_ratio * speed_control_factor;
        transform.position += transform.forward * actual_move_speed * Time.deltaTime;
        // The brake recovers by 0.1 per second, so going from 0.81 back to 1 takes about 1.9
        // seconds.
        if (speed_control_factor < 1.0f)
        {
            speed_control_factor = speed_control_factor + 0.1f*Time.deltaTime;
            if (speed_control_factor > 1.0f)
             {
               speed_control_factor = 1.0f;
             }
        }

        

        // This happens only on the first drop below 80: the speed ratio falls to 0.2 and smoke is
        // attached. It runs after the ram check in the same frame, so a ram that drops health
        // below 80 leaves the ratio at 0.2, not 0.1.
        if(carrier_HP < 80.0f && critical_smoke_ena == 0)
        {
		    damage_speed_ratio = 0.2f;
            critical_smoke_ena = 1;
             g_critical_smoke = (GameObject)Instantiate(prefab_critical_smoke, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

            g_critical_smoke.transform.parent = this.transform;
            g_critical_smoke.transform.localPosition = new Vector3(0.0f, 11.0f, -10.0f);
           
            g_critical_smoke.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));


        }
        // Example: health at 70 climbs to 90 in 100 seconds, and launches resume once it passes
        // 80, but the 0.2 speed ratio stays. Between 5 and 40 health does not change on its own.
        if (carrier_HP < 90.0f && carrier_HP > 40.0f)
        {
           
            carrier_HP += (Time.deltaTime*0.2f);
            
            
            
        }
        else if(carrier_HP < 5.0f )
        {
           
            // Under 5, health bleeds 0.1 per second; for example, 4 reaches 0 in 40 seconds.
            carrier_HP -= (Time.deltaTime*0.1f);
        }


        // At or below zero, and only once: the state becomes 2, health is clamped to 0, the final
        // explosion spawns and the smoke is removed.
        if (carrier_HP <= 0.0f)
        {

            if (critical_smoke_ena == 1 || critical_smoke_ena == 0)
            {
                critical_smoke_ena = 2;
                carrier_HP = 0.0f;

                     g_final_explosion = (GameObject)Instantiate(prefab_final_explosion, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                     g_final_explosion.transform.parent = this.transform;
                     g_final_explosion.transform.localPosition = new Vector3(0.0f, 5.0f, -10.0f);

                     g_final_explosion.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));


                if (g_critical_smoke != null)
                {
                    Destroy(g_critical_smoke);
                }
                                 
            }

        }
        // Acts on a ram reported by another ship, and only once. Damage is 0 to 150. move_speed is
        // recomputed at the top of the next Update, so the zero set here lasts only until then.
        if (collision_receive == 1 && collision_receive_ena == 1)
        {
            sound_big_explosion.PlayOneShot(sound_big_explosion.clip);
            // collision_receive stays 1, so clearing this enable is what stops the block from
            // repeating.
            collision_receive_ena = 0;
            move_speed = 0.0f;
            carrier_HP -= 150.0f * Random.value;
            if (carrier_HP > 0.0f)
            {
                g_final_explosion = (GameObject)Instantiate(prefab_final_explosion, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                g_final_explosion.transform.parent = this.transform;
                g_final_explosion.transform.localPosition = new Vector3(0.0f, 5.0f, -10.0f);

                g_final_explosion.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
               
            }
            else
            {
                // Setting a value just below zero lets the sinking block further down start in
                // this same frame.
                carrier_HP = -0.1f;
                g_final_explosion = (GameObject)Instantiate(prefab_final_explosion, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                g_final_explosion.transform.parent = this.transform;
                g_final_explosion.transform.localPosition = new Vector3(0.0f, 5.0f, -10.0f);

                g_final_explosion.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
            }
        }


        // Health is clamped to 0 here, and on the next frame the under-5 drain makes it negative
        // again, so sinking continues every frame. The ship drops 0.21 per second, pitches 2 and
        // rolls 0.7 degrees per second.
        if (carrier_HP < 0.0f)
        {
            carrier_HP = 0.0f;

            sink_time += Time.deltaTime;
            transform.position += new Vector3(0.0f,-0.21f*Time.deltaTime,0.0f);
            transform.eulerAngles += new Vector3(Time.deltaTime * 2.0f, 0.0f, Time.deltaTime*0.7f);
        }
        // Below -10, about 48 seconds after sinking from y 0, the ship is parked far away. It
        // stays below -10, so this reassignment repeats every frame.
        if (transform.position.y < -10.0f)
        {
            transform.position = new Vector3(12000.0f, -10000.0f, 12000.0f);
        }
    }

    /// <summary>
    /// Proximity brake. It measures from a point 150 ahead, and from a point 50 right and 30 ahead,
    /// to the centre of the ship chosen by carrier_scan. A forward reading under 140 or a side
    /// reading under 60 each multiplies the brake by 0.9.
    /// </summary>
    void carrier_collision_detect_scan()
    {
     
        // The ship's own slot is skipped, and the player step sets only the forward distance. On
        // those frames the tests below reuse the distances kept from earlier frames.
        if ((carrier_scan == 0) && (my_carrier_id != 0))
        {
          
           carrier_forward_distance = Vector3.Distance ( transform.forward*150.0f + transform.position, g_carrier_0.transform.position);
			carrier_right_distance = Vector3.Distance (  transform.right*50.0f + transform.forward*30.0f + transform.position, g_carrier_0.transform.position);		  
		

        }
        if ((carrier_scan == 1) && (my_carrier_id != 1))
        {
            
          carrier_forward_distance = Vector3.Distance ( transform.forward*150.0f + transform.position, g_carrier_1.transform.position);
			carrier_right_distance = Vector3.Distance (  transform.right*50.0f + transform.forward*30.0f + transform.position, g_carrier_1.transform.position);		  
		
        }
        if ((carrier_scan == 2) && (my_carrier_id != 2))
        {
            
            carrier_forward_distance = Vector3.Distance ( transform.forward*150.0f + transform.position, g_carrier_2.transform.position);
			carrier_right_distance = Vector3.Distance (  transform.right*50.0f + transform.forward*30.0f + transform.position, g_carrier_2.transform.position);		  
		

        }
        if ((carrier_scan == 3) && (my_carrier_id != 3))
        {
           
            carrier_forward_distance = Vector3.Distance ( transform.forward*150.0f + transform.position, g_carrier_3.transform.position);
			carrier_right_distance = Vector3.Distance (  transform.right*50.0f + transform.forward*30.0f + transform.position, g_carrier_3.transform.position);		  
		

        }
        if ((carrier_scan == 4) && (my_carrier_id != 4))
        {
           
          carrier_forward_distance = Vector3.Distance ( transform.forward*150.0f + transform.position, g_carrier_4.transform.position);
			carrier_right_distance = Vector3.Distance (  transform.right*50.0f + transform.forward*30.0f + transform.position, g_carrier_4.transform.position);		  
		

        }
        if ((carrier_scan == 5) && (my_carrier_id != 5))
        {
           
            carrier_forward_distance = Vector3.Distance ( transform.forward*150.0f + transform.position, g_carrier_5.transform.position);
			carrier_right_distance = Vector3.Distance (  transform.right*50.0f + transform.forward*30.0f + transform.position, g_carrier_5.transform.position);		  
		

        }
         if ( carrier_scan == 6)  
        {
        carrier_forward_distance = Vector3.Distance ( transform.forward*150.0f + transform.position, g_player_battleship.transform.position);

        }

		
		
        // Example: if both readings are close on one frame, a brake of 1.0 becomes 0.81.
        if (carrier_forward_distance < 140.0f)
        {
		  speed_control_factor = speed_control_factor*0.9f;
        }
        if (carrier_right_distance < 60.0f)
        {
		 speed_control_factor = speed_control_factor*0.9f;
        }
       
     
        // Wraps after 6, giving seven steps.
        carrier_scan++;
        if (carrier_scan > 6)
            carrier_scan = 0;

    }

       /// <summary>
       /// Called by another ship's ram check. It only sets a flag; Update applies the damage on
       /// this ship's next frame, as long as collision_receive_ena is still 1.
       /// </summary>
       public void OnCollisionReceive() //receive Collision
       {
           collision_receive = 1;
        }
    
    
    /// <summary>
    /// Tests only the target selected by carrier_collision_check_scan, which steps 0 to 6 and
    /// back. A hit means this ship's bow point,
    /// 70 ahead, lies within 8 units of the other ship's centreline.
    /// </summary>
    void carrier_collision_check()
    {


        // First the centre distance must be under 110. Then the bow point is mapped into the other
        // ship's local frame; x is its sideways offset from that ship's centreline, and its
        // position along that ship is not tested.
        if ((carrier_collision_check_scan == 0) && (my_carrier_id != 0) && (Vector3.Distance(g_carrier_0.transform.position, transform.position) < 110.0f))
        {
            Vector3 relativePoint = g_carrier_0.transform.InverseTransformPoint(transform.position + transform.forward*70.0f);
            if (relativePoint.x < 8.0f && relativePoint.x > -8.0f)
            {
                // Only the first ram is sent. It plays the sound, cuts speed to 0.1, flags the
                // other ship and costs this ship 0 to 100 health. The explosion at local z 60 sits
                // at the bow and spawns only if health stays above zero.
                if (collision_send_ena == 1)
                {
                    sound_big_explosion.PlayOneShot(sound_big_explosion.clip);
                     damage_speed_ratio = 0.1f;
                    collision_send_ena = 0;
                    g_carrier_0.GetComponent<carrier_control>().OnCollisionReceive();
                    carrier_HP -= 100.0f * Random.value;
                    if (carrier_HP > 0.0f)
                    {
                        g_final_explosion = (GameObject)Instantiate(prefab_final_explosion, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                       g_final_explosion.transform.parent = this.transform;
                       g_final_explosion.transform.localPosition = new Vector3(0.0f, 5.0f, 60.0f);

                        g_final_explosion.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
                       
                    }
                }
            }
        }
        // Same test as slot 0, against slot 1.
        if ((carrier_collision_check_scan == 1) && (my_carrier_id != 1) && (Vector3.Distance(g_carrier_1.transform.position, transform.position) < 110.0f))
        {
            Vector3 relativePoint = g_carrier_1.transform.InverseTransformPoint(transform.position + transform.forward * 70.0f);
            if (relativePoint.x < 8.0f && relativePoint.x > -8.0f)
            {
                if (collision_send_ena == 1)
                {
                    sound_big_explosion.PlayOneShot(sound_big_explosion.clip);
                    damage_speed_ratio = 0.1f;
                    collision_send_ena = 0;
                    g_carrier_1.GetComponent<carrier_control>().OnCollisionReceive();
                    carrier_HP -= 100.0f * Random.value;
                    if (carrier_HP > 0.0f)
                    {
                        g_final_explosion = (GameObject)Instantiate(prefab_final_explosion, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                       g_final_explosion.transform.parent = this.transform;
                        g_final_explosion.transform.localPosition = new Vector3(0.0f, 5.0f, 60.0f);

                        g_final_explosion.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
                       
                    }
                }
            }
        }
        if ((carrier_collision_check_scan == 2) && (my_carrier_id != 2) && (Vector3.Distance(g_carrier_2.transform.position, transform.position) < 110.0f))
        {
            Vector3 relativePoint = g_carrier_2.transform.InverseTransformPoint(transform.position + transform.forward * 70.0f);
            if (relativePoint.x < 8.0f && relativePoint.x > -8.0f)
            {
                if (collision_send_ena == 1)
                {
                    sound_big_explosion.PlayOneShot(sound_big_explosion.clip);
                    damage_speed_ratio = 0.1f;
                    collision_send_ena = 0;
                    g_carrier_2.GetComponent<carrier_control>().OnCollisionReceive();
                    carrier_HP -= 100.0f * Random.value;
                    if (carrier_HP > 0.0f)
                    {
                        g_final_explosion = (GameObject)Instantiate(prefab_final_explosion, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                        g_final_explosion.transform.parent = this.transform;
                       g_final_explosion.transform.localPosition = new Vector3(0.0f, 5.0f, 60.0f);

                        g_final_explosion.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
                        
                    }
                }
            }
        }
        if ((carrier_collision_check_scan == 3) && (my_carrier_id != 3) && (Vector3.Distance(g_carrier_3.transform.position, transform.position) < 110.0f))
        {
            Vector3 relativePoint = g_carrier_3.transform.InverseTransformPoint(transform.position + transform.forward * 70.0f);
            if (relativePoint.x < 8.0f && relativePoint.x > -8.0f)
            {
                if (collision_send_ena == 1)
                {
                    sound_big_explosion.PlayOneShot(sound_big_explosion.clip);
                    damage_speed_ratio = 0.1f;
                    collision_send_ena = 0;
                    g_carrier_3.GetComponent<carrier_control>().OnCollisionReceive();
                    carrier_HP -= 100.0f * Random.value;
                    if (carrier_HP > 0.0f)
                    {
                        g_final_explosion = (GameObject)Instantiate(prefab_final_explosion, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                       g_final_explosion.transform.parent = this.transform;
                       g_final_explosion.transform.localPosition = new Vector3(0.0f, 5.0f, 60.0f);

                        g_final_explosion.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
                       
                    }
                }
            }
        }
        if ((carrier_collision_check_scan == 4) && (my_carrier_id != 4) && (Vector3.Distance(g_carrier_4.transform.position, transform.position) < 110.0f))
        {
            Vector3 relativePoint = g_carrier_4.transform.InverseTransformPoint(transform.position + transform.forward * 70.0f);
            if (relativePoint.x < 8.0f && relativePoint.x > -8.0f)
            {
                if (collision_send_ena == 1)
                {
                    sound_big_explosion.PlayOneShot(sound_big_explosion.clip);
                    damage_speed_ratio = 0.1f;
                    collision_send_ena = 0;
                    g_carrier_4.GetComponent<carrier_control>().OnCollisionReceive();
                    carrier_HP -= 100.0f * Random.value;
                    if (carrier_HP > 0.0f)
                    {
                        g_final_explosion = (GameObject)Instantiate(prefab_final_explosion, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                       g_final_explosion.transform.parent = this.transform;
                       g_final_explosion.transform.localPosition = new Vector3(0.0f, 5.0f, 60.0f);

                        g_final_explosion.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
                       
                    }
                }
            }
        }
        if ((carrier_collision_check_scan == 5) && (my_carrier_id != 5) && (Vector3.Distance(g_carrier_5.transform.position, transform.position) < 110.0f))
        {
            Vector3 relativePoint = g_carrier_5.transform.InverseTransformPoint(transform.position + transform.forward * 70.0f);
            if (relativePoint.x < 8.0f && relativePoint.x > -8.0f)
            {
                if (collision_send_ena == 1)
                {
                    sound_big_explosion.PlayOneShot(sound_big_explosion.clip);
                     damage_speed_ratio = 0.1f;
                    collision_send_ena = 0;
                    g_carrier_5.GetComponent<carrier_control>().OnCollisionReceive();
                    carrier_HP -= 100.0f * Random.value;
                    if (carrier_HP > 0.0f)
                    {
                        g_final_explosion = (GameObject)Instantiate(prefab_final_explosion, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                       g_final_explosion.transform.parent = this.transform;
                       g_final_explosion.transform.localPosition = new Vector3(0.0f, 5.0f, 60.0f);

                        g_final_explosion.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
                        
                    }
                }
            }
        }

        // Step 6 tests against the player's ship and calls its ship_navigate handler.
        // my_carrier_id only takes 0 to 5 in Start, so the id test here never excludes a ship.
        if ((carrier_collision_check_scan == 6) && (my_carrier_id != 10) && (Vector3.Distance(g_player_battleship.transform.position, transform.position) < 110.0f))
        {
            Vector3 relativePoint = g_player_battleship.transform.InverseTransformPoint(transform.position + transform.forward * 70.0f);
            if (relativePoint.x < 8.0f && relativePoint.x > -8.0f)
            {
                if (collision_send_ena == 1)
                {
                    sound_big_explosion.PlayOneShot(sound_big_explosion.clip);
                    damage_speed_ratio = 0.1f;
                    collision_send_ena = 0;
                    g_player_battleship.GetComponent<ship_navigate>().OnCollisionReceive();
                    carrier_HP -= 100.0f * Random.value;
                    if (carrier_HP > 0.0f)
                    {
                        g_final_explosion = (GameObject)Instantiate(prefab_final_explosion, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                       g_final_explosion.transform.parent = this.transform;
                       g_final_explosion.transform.localPosition = new Vector3(0.0f, 5.0f, 60.0f);

                        g_final_explosion.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
                        
                    }
                }
            }
        }

        // Shoreline check. The point 60 ahead is mapped to terrain coordinates using the fixed
        // world offsets 2117 and 1455. Terrain higher than 51 counts as a grounding. This repeats
        // every scan it holds, because collision_send_ena is not checked here.
        if ((carrier_collision_check_scan == 6) && (my_carrier_id != 10) )
        {
            bonus_stage_game_collision = 0;
            float probe_x = (transform.position + transform.forward * 60.0f).x;
            float probe_z = (transform.position + transform.forward * 60.0f).z;
            // GetInterpolatedHeight takes coordinates normalised by the terrain size; for example,
            // probe x -117 gives 2000/size.x. An active terrain must exist.
            float land_height = Terrain.activeTerrain.terrainData.GetInterpolatedHeight((probe_x + 2117.0f) / Terrain.activeTerrain.terrainData.size.x, (probe_z + 1455.0f) / Terrain.activeTerrain.terrainData.size.z) - 50.0f;
            if (land_height > 1.0f)
            {
                    // Unlike a ram, this also clears collision_send_ena, so after a grounding this
                    // ship sends no more rams. An explosion spawns whether or not health stays
                    // above zero.
                    bonus_stage_game_collision = 1;
                
                    sound_big_explosion.PlayOneShot(sound_big_explosion.clip);
                    damage_speed_ratio = 0.1f;
                    collision_send_ena = 0;
                    carrier_HP -= 100.0f * Random.value;
                    if (carrier_HP > 0.0f)
                    {
                        g_final_explosion = (GameObject)Instantiate(prefab_final_explosion, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                       g_final_explosion.transform.parent = this.transform;
                       g_final_explosion.transform.localPosition = new Vector3(0.0f, 5.0f, 60.0f);

                        g_final_explosion.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
                        
                    }
                    else
                    {
                      g_final_explosion = (GameObject)Instantiate(prefab_final_explosion, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f)));

                      g_final_explosion.transform.parent = this.transform;
                      g_final_explosion.transform.localPosition = new Vector3(0.0f, 5.0f, 60.0f);

                      g_final_explosion.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, 0.0f, 0.0f));
                    }
                
            }
        }

        // Wraps after 6, giving seven steps, one per frame.
        carrier_collision_check_scan++;
        if (carrier_collision_check_scan > 6)
            carrier_collision_check_scan = 0;
    }
    
}
