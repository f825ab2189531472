/*
 * Runs one play session of a driving and parking game. Start reads the saved Level number and
 * turns on that level's car, parking targets, texts and time limit, Update counts the time down
 * and drives the market-camera tap check, and public button and event methods open the pause,
 * damage, time-up and success dialogs. Three static flags, isGameOver, isGamePaused and
 * isGameStart, gate the timer and every end-of-run method, so only the first end event of a run
 * takes effect. PlayerPrefs carry state between methods and scenes: Level picks the content,
 * counter and the parking2 to parking5 keys step secondParking through a level's stages, and
 * unlockLevel and TotalEarning are updated on success. A level with a shopping list alternates
 * pickGoods, which moves a camera to the next item, with forRayCast, which waits for a tap on that
 * item and then shows the matching list entry.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;


/// <summary>
/// Most references are Inspector arrays indexed by Level minus 3 or by stage case numbers. Their
/// lengths in the scene must cover those indices, or an IndexOutOfRangeException stops the method
/// partway.
/// </summary>
public class InGameUI : MonoBehaviour
{
	/// <summary>
	/// Slider set to 100 at most stages of secondParking; nothing else in this class reads or
	/// changes it.
	/// </summary>
	public Slider sli;
    private Ray ray;
    public GameObject mapcamera;
    public GameObject RCCmainCAMERA;
    /// <summary>
    /// Not clamped, so several ScoreMinus calls can push it below zero.
    /// </summary>
    public int Score;
    /// <summary>
    /// Objective texts. Levels 3 to 10 all start with entry 0, levels 11 to 14 with entry Level
    /// minus 3, and secondParking swaps entries at each stage.
    /// </summary>
    public GameObject[] Leveltexts;
    public GameObject[] Cars;
    /// <summary>
    /// These flags are static, so every instance shares them and they keep their values across
    /// scene loads. Awake clears isGameOver and isGamePaused but not isGameStart, which only
    /// StartOk, BtnResume and the end and pause methods change.
    /// </summary>
    public static bool isGameOver;
    public static bool isGamePaused;
    public static bool isGameStart;
    /// <summary>
    /// In-game controls switched as a group by DeActiveAll: shown by StartOk and BtnResume, hidden
    /// by Deactive and by every end or pause path.
    /// </summary>
    public GameObject[] UIExtras;
    /// <summary>
    /// Seconds left. Start overwrites it per level with values from 300 to 490, so the Inspector
    /// value only counts for a Level outside 3 to 14.
    /// </summary>
    public float TotalGameTime;
    /// <summary>
    /// Seconds played while the run is active; TotalRtime holds its whole part.
    /// </summary>
    private float TimeTaken;
    private int TotalTime;
    private int TotalRtime;
    public Text TimeRemaining;
    /// <summary>
    /// Shown with the start, pause, damage and time-up dialogs, and hidden again by StartOk,
    /// BtnResume and the scene buttons.
    /// </summary>
    public GameObject loading;
    /// <summary>
    /// Each dialog animator is driven by a NoExit/Exit bool pair: NoExit false with Exit true when
    /// the code brings the dialog up, and the reverse in StartOk and BtnResume.
    /// </summary>
    public Animator Pauseanim;
    public Animator timeupAnim;
    public Animator damegedanim;
    public Animator sucessDiaAnim;
    public Animator startDiaanim;
    public Animator vananim;
    public Material[] mat;
    int scoreCounter ;
    public int targetScore = 0;
    bool Success;
    public Text LevelScore;
    /// <summary>
    /// Its Canvas component is toggled rather than the GameObject: off from Awake until StartOk or
    /// a counted tap in forRayCast, off again on every end or pause, and on before each scene
    /// change.
    /// </summary>
    public GameObject rcccan;
	/// <summary>
	/// Plays all UI and result sounds through PlayOneShot, so overlapping clips do not cut each
	/// other off.
	/// </summary>
	public AudioSource aud;
	public AudioClip clp;
	AudioSource audi;
	public AudioClip typer;
	public AudioClip star;
	public AudioClip failure;
	public AudioClip success;
	/// <summary>
	/// Player start points for levels 11 to 14, read at index Level minus 3, that is 8 to 11.
	/// </summary>
	public Transform[] spawns;
	/// <summary>
	/// Stage content objects. Levels 11 to 14 enable index Level minus 3 in Start, and
	/// secondParking turns other indices on and off per stage.
	/// </summary>
	public GameObject[] Levelsdata;
	public Texture[] text;
	public Texture[] text2;
    /// <summary>
    /// Written by each Physics.Raycast in forRayCast and read only within the same call.
    /// </summary>
    RaycastHit hit;
    public GameObject charactervele;
    public GameObject charactervele2;
    public GameObject charactercamera;
    public GameObject charactercamera2;
    /// <summary>
    /// Level vehicles. Levels 3 to 10 enable index Level minus 3 in Start, and secondParking
    /// destroys some entries and enables others as stages change.
    /// </summary>
    public GameObject[] parkingCARS;
    /// <summary>
    /// Only entry 0 is used: forRayCast casts its tap ray from it, pickGoods moves it and sets
    /// depth 5, and marketcameraOFF sets depth 0.
    /// </summary>
    public Camera[] parkingcameras;
    public GameObject[] seconpark;
    /// <summary>
    /// Parking target sets for levels 3 to 10, level1Parkings for level 3 up to level8Parkings for
    /// level 10. Start hands the chosen set to the player's ParkingScriptPrisnor and enables its
    /// first entry, so each set needs at least one element.
    /// </summary>
    public GameObject[] level1Parkings;
    public GameObject[] level2Parkings;
    public GameObject[] level3Parkings;
    public GameObject[] level4Parkings;
    public GameObject[] level5Parkings;
    public GameObject[] level6Parkings;
    public GameObject[] level7Parkings;
    public GameObject[] level8Parkings;
    int i;
    public Slider petrolsli;
    /// <summary>
    /// Shopping list entries for levels 3 to 10. forRayCast enables the entry at goodsIndex once
    /// the item is tapped, so each array needs as many entries as its level has camera poses.
    /// </summary>
    public GameObject[] listlevel1;
    public GameObject[] listlevel2;
    public GameObject[] listlevel3;
    public GameObject[] listlevel4;
    public GameObject[] listlevel5;
    public GameObject[] listlevel6;
    public GameObject[] listlevel7;
    public GameObject[] listlevel8;
    /// <summary>
    /// Per-level item groups, enabled at index Level minus 3 for levels 3 to 10.
    /// </summary>
    public GameObject[] goodLevels;
    public GameObject AllList;
    /// <summary>
    /// Tap prompt, shown by pickGoods and hidden on a counted tap.
    /// </summary>
    public GameObject Tap;
    /// <summary>
    /// Its active state is the switch for tap detection: Update calls forRayCast only while it is
    /// active.
    /// </summary>
    public GameObject marketcamera;
    public GameObject girlcamera;
    /// <summary>
    /// Resets global state that survives from an earlier scene: timeScale can still be 0 after a
    /// pause or end dialog followed by a scene load, and the static flags keep their last values.
    /// </summary>
    void Awake()
	{

		Time.timeScale = 1f;
		AudioListener.volume = 1f;
		rcccan.GetComponent<Canvas>().enabled = false;
		
        audi = this.gameObject.GetComponent<AudioSource>();
		         
        Success = false;
        isGameOver = isGamePaused = false;
        scoreCounter = 0;
	}
    /// <summary>
    /// Plays the object named horn every 15 seconds for as long as this behaviour runs; each pass
    /// starts the next by name, so StopCoroutine with the same name ends the loop. WaitForSeconds
    /// uses scaled time, so the loop stalls while timeScale is 0. GameObject.Find runs on every
    /// pass and the call throws if no active object named horn exists.
    /// </summary>
    IEnumerator hornsound() {
        yield return new WaitForSeconds(15);
        GameObject.Find("horn").GetComponent<AudioSource>().Play();
        StartCoroutine("hornsound");
    }
    /// <summary>
    /// Brings up the start dialog with the loading overlay; StartOk undoes both and starts the run.
    /// Only levels 3 to 10 call it from Start.
    /// </summary>
    void startdialog()
    {
        startDiaanim.SetBool("NoExit", false);
        startDiaanim.SetBool("Exit", true);
        loading.SetActive(true);
    }
  
    /// <summary>
    /// Undoes pickGoods: drops parkingcameras[0] from depth 5 back to 0, and hiding marketcamera
    /// stops the tap checks in Update. forRayCast schedules it 0.37 s after a counted tap.
    /// </summary>
    void marketcameraOFF()
    {
        parkingcameras[0].depth = 0f;
        marketcamera.SetActive(false);
    }
    /// <summary>
    /// Runs every frame while marketcamera is active and casts a ray from parkingcameras[0] through
    /// the pointer position whether or not a button is down. A counted tap hides the tapped object
    /// so it cannot be hit again, vibrates, releases the player's Rigidbody, re-enables the driving
    /// canvas and then shows the list entry for the current goodsIndex.
    /// </summary>
    void forRayCast() {
        ray = parkingcameras[0].ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray, out hit))
            {

                // GetMouseButtonDown is true only in the frame of the press, so a press that lands
                // while the ray hits nothing, or hits a collider with another tag, is ignored.
                if (Input.GetMouseButtonDown(0) && hit.collider.tag == "char3")
                {
				hit.collider.gameObject.SetActive(false);
				Handheld.Vibrate ();
				Tap.SetActive(false);
				// FindGameObjectWithTag returns one active Player-tagged object; clearing
				// isKinematic hands its Rigidbody back to physics.
				GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody>().isKinematic = false;
                rcccan.GetComponent<Canvas>().enabled = true;
				aud.PlayOneShot (success);
				// Levels 3 to 10 use listlevel1 to listlevel8, so the list array is the level
				// number minus 2. Each branch shows the entry at index goodsIndex, which pickGoods has
				// just advanced. Example: level 5 with goodsIndex 3 shows listlevel3[3].
				if(PlayerPrefs.GetInt("Level")==3)
				{
					// Scheduled rather than called, so marketcamera stays active, and taps are
					// still checked, for 0.37 s after the hit.
					Invoke ("marketcameraOFF",0.37f);
					// Each goodsIndex test only lets through indices the level has a camera pose for, so
					// an goodsIndex past the last pose shows nothing.
					if (goodsIndex == 0) {

						listlevel1 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 1) {

						listlevel1 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 2) {

						listlevel1 [goodsIndex].SetActive (true);
					}
				}
				if(PlayerPrefs.GetInt("Level")==4)
				{
					Invoke ("marketcameraOFF",0.37f);
					if (goodsIndex == 0) {

						listlevel2 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 1) {

						listlevel2 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 2) {

						listlevel2 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 3) {

						listlevel2 [goodsIndex].SetActive (true);
					}
				}
				if(PlayerPrefs.GetInt("Level")==5)
				{
					Invoke ("marketcameraOFF",0.37f);
					if (goodsIndex == 0) {

						listlevel3 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 1) {

						listlevel3 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 2) {

						listlevel3 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 3) {

						listlevel3 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 4) {

						listlevel3 [goodsIndex].SetActive (true);
					}
				}

				if(PlayerPrefs.GetInt("Level")==6)
				{
					Invoke ("marketcameraOFF",0.37f);
					if (goodsIndex == 0) {

						listlevel4 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 1) {

						listlevel4 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 2) {

						listlevel4 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 3) {

						listlevel4 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 4) {

						listlevel4 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 5) {

						listlevel4 [goodsIndex].SetActive (true);
					}

				}

				if(PlayerPrefs.GetInt("Level")==7)
				{
					Invoke ("marketcameraOFF",0.37f);
					if (goodsIndex == 0) {

						listlevel5 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 1) {

						listlevel5 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 2) {

						listlevel5 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 3) {

						listlevel5 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 4) {

						listlevel5 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 5) {

						listlevel5 [goodsIndex].SetActive (true);
					}

				}
				if(PlayerPrefs.GetInt("Level")==8)
				{
					Invoke ("marketcameraOFF",0.37f);
					if (goodsIndex == 0) {

						listlevel6 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 1) {

						listlevel6 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 2) {

						listlevel6 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 3) {

						listlevel6 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 4) {

						listlevel6 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 5) {

						listlevel6 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 6) {

						listlevel6 [goodsIndex].SetActive (true);
					}

				}

				if(PlayerPrefs.GetInt("Level")==9)
				{
					Invoke ("marketcameraOFF",0.37f);
					if (goodsIndex == 0) {

						listlevel7 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 1) {

						listlevel7 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 2) {

						listlevel7 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 3) {

						listlevel7 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 4) {

						listlevel7 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 5) {

						listlevel7 [goodsIndex].SetActive (true);
					}
					if (goodsIndex == 6) {

						listlevel7 [goodsIndex].SetActive (true);
					}

				}
                

                    // Level 10 is the only level whose list can reach goodsIndex 7.
                    if (PlayerPrefs.GetInt("Level") == 10)
                    {
                        Invoke("marketcameraOFF", 0.37f);
                        if (goodsIndex == 0)
                        {

                            listlevel8[goodsIndex].SetActive(true);
                        }
                        if (goodsIndex == 1)
                        {

                            listlevel8[goodsIndex].SetActive(true);
                        }
                        if (goodsIndex == 2)
                        {

                            listlevel8[goodsIndex].SetActive(true);
                        }
                        if (goodsIndex == 3)
                        {

                            listlevel8[goodsIndex].SetActive(true);
                        }
                        if (goodsIndex == 4)
                        {

                            listlevel8[goodsIndex].SetActive(true);
                        }
                        if (goodsIndex == 5)
                        {

                            listlevel8[goodsIndex].SetActive(true);
                        }
                        if (goodsIndex == 6)
                        {

                            listlevel8[goodsIndex].SetActive(true);
                        }
                        if (goodsIndex == 7)
                        {

                            listlevel8[goodsIndex].SetActive(true);
                        }
                    }

                }
			
                }

        }
	
	/// <summary>
	/// Index of the current list item: -1 means none picked yet, so the first pickGoods call makes
	/// it 0. Start sets it back to -1 and nothing else lowers it. Example: three pickGoods calls on
	/// level 3 leave it at 2, the last pose there; a fourth makes it 3, which matches no pose or
	/// list entry.
	/// </summary>
	int goodsIndex=-1;
	/// <summary>
	/// Moves parkingcameras[0] to the fixed pose for the next item of this level's shopping list
	/// and raises its depth so it draws on top. Each call advances goodsIndex by one, so the call order
	/// sets which item comes next.
	/// </summary>
	public void pickGoods()		
	{
		// These two run for any level, so on a Level outside 3 to 10 the tap check starts while
		// goodsIndex and the camera stay unchanged.
		marketcamera.SetActive(true);
		Tap.SetActive(true);
		if(PlayerPrefs.GetInt("Level")==3)
		{
			// A camera with higher depth is drawn after those with lower depth, so at 5 its view
			// covers theirs.
			parkingcameras[0].depth = 5f;
			// goodsIndex never wraps; past the last pose it keeps rising and the camera keeps its
			// previous pose.
			goodsIndex++;

			if (goodsIndex == 0) {

					// Poses are localPosition and localRotation, measured in the camera parent's
					// space, so moving or rotating that parent shifts every pose.
					parkingcameras [0].transform.localPosition = new Vector3(403.48f,149.1f,-666.6f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(1.505f,-91.815f,-0.289f);

			}
			if (goodsIndex == 1) {

					parkingcameras [0].transform.localPosition = new Vector3( 436.796f,149.078f,-666.206f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(1.566f,-90.471f,0.001f);

			}
			if (goodsIndex == 2) {

					parkingcameras [0].transform.localPosition = new Vector3(368.4f,148.85f,-639.35f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(-0.642f,-91.803f,0.038f);

			}
    }
		// Level 4 has four poses (goodsIndex 0 to 3). Levels 5 to 10 have 5, 6, 6, 7, 7 and 8 poses, the
		// same counts forRayCast accepts.
		if(PlayerPrefs.GetInt("Level")==4)
		{
			parkingcameras[0].depth = 5f;
			goodsIndex++;

			if (goodsIndex == 0) {

				parkingcameras [0].transform.localPosition = new Vector3(385.509f,148.94f,-709.38f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(0.717f,-89.61101f,0f);

			}
			if (goodsIndex == 1) {

				parkingcameras [0].transform.localPosition = new Vector3( 421.306f,148.914f,-639.512f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(0.037f,-88.85001f,-0.001f);

			}
			if (goodsIndex == 2) {

				parkingcameras [0].transform.localPosition = new Vector3(367.894f,148.945f,-667.62f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(0.287f,-85.60101f,0.315f);

			}
			if (goodsIndex == 3) {

				parkingcameras [0].transform.localPosition = new Vector3( 385.7f,149.22f,-736.216f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(1.567f,-89.77701f,0f);


			}
      
} if(PlayerPrefs.GetInt("Level")==5)
{
				parkingcameras[0].depth = 5f;
				goodsIndex++;

				if (goodsIndex == 0) {


					parkingcameras [0].transform.localPosition = new Vector3(386.18f,149.07f,-667.7f);
					parkingcameras[0].transform.localRotation = Quaternion.Euler(-0.617f,-90.27801f,0f);

				}
				if (goodsIndex == 1) {


					parkingcameras [0].transform.localPosition = new Vector3(421.5f,149f,-695.07f);
					parkingcameras[0].transform.localRotation = Quaternion.Euler(-0.133f,-90.11101f,0f);
				}
				if (goodsIndex == 2) {


					parkingcameras [0].transform.localPosition = new Vector3(385.75f,149.1f,-639.6f);
					parkingcameras[0].transform.localRotation = Quaternion.Euler(0.035f,-90.276f,0f);

				}
				if (goodsIndex == 3) {



					parkingcameras [0].transform.localPosition = new Vector3(367.49f,148.92f,-722.35f);
					parkingcameras[0].transform.localRotation = Quaternion.Euler(-0.192f,-88.776f,0f);

				}
				if (goodsIndex == 4) {


					parkingcameras [0].transform.localPosition = new Vector3( 421.33f,148.92f,-653.44f);
					parkingcameras[0].transform.localRotation = Quaternion.Euler(-0.036f,-89.277f,0f);
				}
    }
		if(PlayerPrefs.GetInt("Level")==6)
		{
			parkingcameras[0].depth = 5f;
			goodsIndex++;

			if (goodsIndex == 0) {

					parkingcameras [0].transform.localPosition = new Vector3(403.331f,148.89f,-722.884f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(0.215f,-88.776f,0f);

			}
			if (goodsIndex == 1) {

					parkingcameras [0].transform.localPosition = new Vector3(437.05f,148.94f,-681.06f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(0.414f,-90.44501f,0f);
			}
			if (goodsIndex == 2) {

					parkingcameras [0].transform.localPosition = new Vector3(403.184f,149.01f,-653.327f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(1.737f,-88.276f,0f);

			}
			if (goodsIndex == 3) {

		
					parkingcameras [0].transform.localPosition = new Vector3(436.98f,148.86f,-652.92f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(-0.394f,-89.94401f,0f);

			}
			if (goodsIndex == 4) {

					parkingcameras [0].transform.localPosition = new Vector3( 385.69f,149.09f,-653.43f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(0.025f,-90.11101f,0f);

			}
			if (goodsIndex == 5) {

					parkingcameras [0].transform.localPosition = new Vector3(437.01f,148.93f,-639.12f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(-0.26f,-88.775f,-0.5790001f);
			}
    }
		if(PlayerPrefs.GetInt("Level")==7)
		{
			parkingcameras[0].depth = 5f;
			goodsIndex++;

			if (goodsIndex == 0) {

					parkingcameras [0].transform.localPosition = new Vector3(422.23f,149.19f,-751.29f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(0.439f,-87.942f,0f);

			}
			if (goodsIndex == 1) {

					parkingcameras [0].transform.localPosition = new Vector3(437.39f,149.31f,-750.98f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(0.7830001f,-87.942f,0f);
			}
			if (goodsIndex == 2) {

					parkingcameras [0].transform.localPosition = new Vector3(403.66f,149.2f,-695.42f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(0.038f,-87.942f,0f);

			}
			if (goodsIndex == 3) {

					parkingcameras [0].transform.localPosition = new Vector3(436.781f,148.931f,-708.798f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(-0.161f,-88.994f,0.218f);

			}
			if (goodsIndex == 4) {

					parkingcameras [0].transform.localPosition = new Vector3( 368.4f,148.85f,-639.35f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(-0.642f,-91.803f,0.038f);

			}
			if (goodsIndex == 5) {

					parkingcameras [0].transform.localPosition = new Vector3(385.62f,149.04f,-722.7f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(0.034f,-88.943f,0f);

			}
    }
		if(PlayerPrefs.GetInt("Level")==8)
		{
			parkingcameras[0].depth = 5f;
			goodsIndex++;

			if (goodsIndex == 0) {

					parkingcameras [0].transform.localPosition = new Vector3(368.119f,148.978f,-681.415f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(-0.587f,-89.979f,0f);
			}
			if (goodsIndex == 1) {

					parkingcameras [0].transform.localPosition = new Vector3(421.88f,148.86f,-667.75f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(0.093f,-89.479f,0f);

			}
			if (goodsIndex == 2) {

					parkingcameras [0].transform.localPosition = new Vector3(422.08f,148.8f,-709.64f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(-0.093f,-87.47601f,0f);

			}
			if (goodsIndex == 3) {

					parkingcameras [0].transform.localPosition = new Vector3(385.86f,148.98f,-681.37f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(-0.031f,-89.479f,0f);

			}
			if (goodsIndex == 4) {

					parkingcameras [0].transform.localPosition = new Vector3(385.509f,148.94f,-709.38f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(0.717f,-89.61101f,0f);

			}
			if (goodsIndex == 5) {

					parkingcameras [0].transform.localPosition = new Vector3( 436.88f,148.94f,-722.54f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(-0.535f,-90.146f,0f);

			}
			if (goodsIndex == 6) {

					parkingcameras [0].transform.localPosition = new Vector3(368.567f,149.17f,-710.23f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(-0.799f,-87.81001f,0f);

			}

		}
		if(PlayerPrefs.GetInt("Level")==9)
		{
			parkingcameras[0].depth = 5f;
			goodsIndex++;

			if (goodsIndex == 0) {

					parkingcameras [0].transform.localPosition = new Vector3(436.796f,149.078f,-666.206f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(1.566f,-90.471f,0.001f);

			}
			if (goodsIndex == 1) {
					parkingcameras [0].transform.localPosition = new Vector3( 403.48f,149.1f,-666.6f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(1.505f,-91.815f,-0.289f);

			}
			if (goodsIndex == 2) {

					parkingcameras [0].transform.localPosition = new Vector3(437.39f,149.31f,-750.98f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(0.7830001f,-87.942f,0f);

			}
			if (goodsIndex == 3) {

					parkingcameras [0].transform.localPosition = new Vector3(403.54f,149.07f,-709f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(-0.408f,-89.979f,0f);

			}
			if (goodsIndex == 4) {

					parkingcameras [0].transform.localPosition = new Vector3( 385.75f,149.1f,-639.6f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(0.035f,-90.276f,0f);

			}
			if (goodsIndex == 5) {

					parkingcameras [0].transform.localPosition = new Vector3(422.12f,149.03f,-681.73f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(-0.356f,-89.979f,0f);

			}
			if (goodsIndex == 6) {

					parkingcameras [0].transform.localPosition = new Vector3(385.843f,148.866f,-750.364f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(-0.097f,-90.146f,0f);

			}
		}

		if(PlayerPrefs.GetInt("Level")==10)
		{
			parkingcameras[0].depth = 5f;
			goodsIndex++;

			if (goodsIndex == 0) {

					parkingcameras [0].transform.localPosition = new Vector3(421.5f,149f,-695.07f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(-0.133f,-90.11101f,0f);

			}
			if (goodsIndex == 1) {

					parkingcameras [0].transform.localPosition = new Vector3(403.184f,149.01f,-653.327f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(1.737f,-88.276f,0f);
			}
			if (goodsIndex == 2) {

					parkingcameras [0].transform.localPosition = new Vector3(367.49f,148.92f,-722.35f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(-0.192f,-88.776f,0f);

			}
			if (goodsIndex == 3) {


					parkingcameras [0].transform.localPosition = new Vector3(367.894f,148.945f,-667.62f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(0.287f,-85.60101f,0.315f);

			}
			if (goodsIndex == 4) {

					parkingcameras [0].transform.localPosition = new Vector3( 385.7f,149.22f,-736.216f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(1.567f,-89.77701f,0f);

			}
			if (goodsIndex == 5) {

					parkingcameras [0].transform.localPosition = new Vector3(437.05f,148.94f,-681.06f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(0.414f,-90.44501f,0f);
			}
			if (goodsIndex == 6) {

					parkingcameras [0].transform.localPosition = new Vector3( 436.98f,148.86f,-652.92f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(-0.394f,-89.94401f,0f);

			}

			if (goodsIndex == 7) {

					parkingcameras [0].transform.localPosition = new Vector3(421.33f,148.92f,-653.44f);
				parkingcameras[0].transform.localRotation = Quaternion.Euler(-0.036f,-89.277f,0f);
			}
		}



	}	



    /// <summary>
    /// Runs after Awake, so the static flags are already reset when the level is set up. A Level
    /// outside 3 to 14 sets up no content and leaves TotalGameTime and the parking2 key as they
    /// were.
    /// </summary>
    void Start()
	{
		girlcamera.SetActive (false);
        // ShowAds.Instance must be non-null here, or Start throws before any level set-up runs.
        ShowAds.Instance.InitializeAdmobInterstitial();
        // Limits the draw distance of Camera.main, the first enabled camera tagged MainCamera, to
        // 100 units.
        Camera.main.farClipPlane = 100;
        goodsIndex=-1;
		marketcamera.SetActive(false);
		// Fixed start spots for the two characters; secondParking moves them back to the same
		// spots before later walks.
		charactervele.transform.localPosition = new Vector3(-380.99f,151.24f,-92.76f);
		charactervele2.transform.localPosition = new Vector3(-602.39f,151.23f,-420.5f);
        StartCoroutine("hornsound");
        // counter starts every run at 0; secondParking only acts on 1, 2 or 3 and resets it to 0
        // on any other value.
        PlayerPrefs.SetInt("counter",0);
		// Levels 3 to 10 share one pattern indexed by Level minus 3 for the car, item group and
		// parking2. Example: Level 5 enables parkingCARS[2] and goodLevels[2], uses
		// level3Parkings, allows 400 s and stores parking2 = 2.
		switch (PlayerPrefs.GetInt ("Level")) {

		case 3:
			startdialog ();
				parkingCARS [0].SetActive (true);
			goodLevels [0].SetActive (true);
                GameObject.FindGameObjectWithTag("Player").GetComponent<ParkingScriptPrisnor>().parkings = level1Parkings;
                GameObject.FindGameObjectWithTag("Player").GetComponent<ParkingScriptPrisnor>().parkings[0].SetActive(true);
                Leveltexts[0].SetActive(true);
				TotalGameTime = 300f;
				targetScore = 1000;
			// parking2 is Level minus 3 in every case; secondParking reads it as the case number
			// of the first stage.
			PlayerPrefs.SetInt ("parking2", 0);
			break;
		case 4:
			startdialog ();
				parkingCARS [1].SetActive (true);
			goodLevels [1].SetActive (true);
                GameObject.FindGameObjectWithTag("Player").GetComponent<ParkingScriptPrisnor>().parkings = level2Parkings;
                GameObject.FindGameObjectWithTag("Player").GetComponent<ParkingScriptPrisnor>().parkings[0].SetActive(true);
                Leveltexts[0].SetActive(true);
				TotalGameTime = 300f;
				targetScore = 1000;
			PlayerPrefs.SetInt ("parking2", 1);
			break;
		case 5:
			startdialog ();
				parkingCARS [2].SetActive (true);
			goodLevels [2].SetActive (true);
                GameObject.FindGameObjectWithTag("Player").GetComponent<ParkingScriptPrisnor>().parkings = level3Parkings;
                GameObject.FindGameObjectWithTag("Player").GetComponent<ParkingScriptPrisnor>().parkings[0].SetActive(true);
                Leveltexts[0].SetActive(true);
				TotalGameTime = 400f;
				targetScore = 1000;
			PlayerPrefs.SetInt ("parking2", 2);
			break;
		case 6:
			startdialog ();
				parkingCARS [3].SetActive (true);
			goodLevels [3].SetActive (true);
                GameObject.FindGameObjectWithTag("Player").GetComponent<ParkingScriptPrisnor>().parkings = level4Parkings;
                GameObject.FindGameObjectWithTag("Player").GetComponent<ParkingScriptPrisnor>().parkings[0].SetActive(true);
                Leveltexts[0].SetActive(true);
				TotalGameTime = 300f;
				targetScore = 1000;
			PlayerPrefs.SetInt ("parking2", 3);
			break;
		case 7:
			startdialog ();
				parkingCARS [4].SetActive (true);
			goodLevels [4].SetActive (true);
                GameObject.FindGameObjectWithTag("Player").GetComponent<ParkingScriptPrisnor>().parkings = level5Parkings;
                GameObject.FindGameObjectWithTag("Player").GetComponent<ParkingScriptPrisnor>().parkings[0].SetActive(true);
                Leveltexts[0].SetActive(true);
				TotalGameTime = 400f;
				targetScore = 1000;
			PlayerPrefs.SetInt ("parking2", 4);
			break;
		case 8:
			startdialog ();
				parkingCARS [5].SetActive (true);
			goodLevels [5].SetActive (true);
                GameObject.FindGameObjectWithTag("Player").GetComponent<ParkingScriptPrisnor>().parkings = level6Parkings;
                GameObject.FindGameObjectWithTag("Player").GetComponent<ParkingScriptPrisnor>().parkings[0].SetActive(true);
                Leveltexts[0].SetActive(true);
				TotalGameTime = 490f;
				targetScore = 1000;
			PlayerPrefs.SetInt ("parking2", 5);
			break;
		case 9:
			startdialog ();
				parkingCARS [6].SetActive (true);
			goodLevels [6].SetActive (true);
                GameObject.FindGameObjectWithTag("Player").GetComponent<ParkingScriptPrisnor>().parkings = level7Parkings;
                GameObject.FindGameObjectWithTag("Player").GetComponent<ParkingScriptPrisnor>().parkings[0].SetActive(true);
                Leveltexts[0].SetActive(true);
				TotalGameTime = 490f;
				targetScore = 1000;
			PlayerPrefs.SetInt ("parking2", 6);
			break;
		
		case 10:
			startdialog ();
				parkingCARS [7].SetActive (true);
			goodLevels [7].SetActive (true);
                GameObject.FindGameObjectWithTag("Player").GetComponent<ParkingScriptPrisnor>().parkings = level8Parkings;
                GameObject.FindGameObjectWithTag("Player").GetComponent<ParkingScriptPrisnor>().parkings[0].SetActive(true);
                Leveltexts[0].SetActive(true);
				TotalGameTime = 450f;
				targetScore = 1000;
			PlayerPrefs.SetInt ("parking2", 7);
			break;
		case 11:
			// Levels 11 to 14 skip the start dialog and place the player directly; spawns,
			// Leveltexts and Levelsdata all use index Level minus 3.
			GameObject.FindGameObjectWithTag("Player").transform.position = spawns[8].position;
			GameObject.FindGameObjectWithTag("Player").transform.localRotation = Quaternion.Euler(0f,-70.83501f,0f);
			Leveltexts[8].SetActive(true);
			Levelsdata[8].SetActive(true);
			TotalGameTime = 450f;
			targetScore = 1000;
			PlayerPrefs.SetInt ("parking2", 8);
			break;
		case 12:
			GameObject.FindGameObjectWithTag("Player").transform.position = spawns[9].position;
			GameObject.FindGameObjectWithTag("Player").transform.localRotation = Quaternion.Euler(0f,-203.301f,0f);
			Leveltexts[9].SetActive(true);
			Levelsdata[9].SetActive(true);
			TotalGameTime = 380f;
			targetScore = 1000;
			PlayerPrefs.SetInt ("parking2", 9);
			break;
		case 13:
			GameObject.FindGameObjectWithTag("Player").transform.position = spawns[10].position;
			GameObject.FindGameObjectWithTag("Player").transform.localRotation = Quaternion.Euler(0f,-365.267f,0f);
			Leveltexts[10].SetActive(true);
			Levelsdata[10].SetActive(true);
			TotalGameTime = 350f;
			targetScore = 1000;
			PlayerPrefs.SetInt ("parking2", 10);
			break;
		case 14:
			GameObject.FindGameObjectWithTag("Player").transform.position = spawns[11].position;
			GameObject.FindGameObjectWithTag("Player").transform.localRotation = Quaternion.Euler(0f,-384.603f,0f);
			Leveltexts[11].SetActive(true);
			Levelsdata[11].SetActive(true);
			TotalGameTime = 350f;
			targetScore = 1000;
			PlayerPrefs.SetInt ("parking2", 11);
			break;

		default:
			break;
		}
		// Hides UIExtras 0.3 s after start on every level, including a Level that matched no case.
		Invoke ("Deactive", 0.3f);
        

	}
    /// <summary>
    /// The tap check runs even while paused or after the run ends, since it depends only on
    /// marketcamera; the timer below runs only between StartOk or BtnResume and the first end or
    /// pause.
    /// </summary>
    void Update()
    {
		if (marketcamera.activeSelf) {
			forRayCast ();
		}

        // Shows Score, the value that the score buttons change and that is added to the saved
        // earnings.
        LevelScore.text = Score.ToString();
        if (!isGameOver && !isGamePaused && isGameStart)
        {

            // Scaled deltaTime, so once TimeScaleZero has run the clock stands still.
            TotalGameTime -= Time.deltaTime;


            TimeTaken += Time.deltaTime;
            TotalTime = (int)TotalGameTime;
            // Minutes and seconds come from the whole seconds left. Example: 125.7 gives 2 and 5,
            // shown as "2:05"; just below zero it shows "0:00".
            TimeRemaining.text = string.Format("{0:0}:{1:00}", TotalTime / 60, TotalTime % 60);

            // Kept in step with TimeTaken but not shown by this method.
            TotalRtime = (int)TimeTaken;



            // DiaTimeUp sets isGameOver, so this check fires once per run.
            if (TotalGameTime < 0)
                DiaTimeUp();


        }

    }




    /// <summary>
    /// Sets every UIExtras entry to isActive: true shows them, false hides them. An empty array
    /// does nothing.
    /// </summary>
    public void DeActiveAll(bool isActive)
    {
        for (int i = 0; i < UIExtras.Length; i++)
        {
            UIExtras[i].SetActive(isActive);


        }
    }

    /// <summary>
    /// Shares its guard with DiaTimeUp, DiaLogSuccess and BtnPause: each clears isGameStart and
    /// sets isGameOver or isGamePaused, so only the first of them in a run acts and later calls
    /// return without effect.
    /// </summary>
    public void DiaDamaged()
    {
        if (!isGameOver && !isGamePaused && isGameStart)
        {
            isGameOver = true;
            isGameStart = false;
			aud.PlayOneShot (failure);
			// Time freezes 2 s later, after the failure sound and dialog animation have started;
			// Invoke counts scaled time, which is still running here.
			Invoke ("TimeScaleZero",2f);
            damegedanim.SetBool("NoExit", false);
			rcccan.GetComponent<Canvas>().enabled = false;
            damegedanim.SetBool("Exit", true);
            DeActiveAll(false);
            loading.SetActive(true);
            // Counts toward the ad alternation in showAdAction.
            showAdAction();
        }
    }
    public void DiaTimeUp()
    {
        if (!isGameOver && !isGamePaused && isGameStart)
        {
            isGameOver = true;
			aud.PlayOneShot (failure);
			Invoke ("TimeScaleZero",2f);
			rcccan.GetComponent<Canvas>().enabled = false;
            isGameStart = false;

            timeupAnim.SetBool("NoExit", false);
            timeupAnim.SetBool("Exit", true);
            DeActiveAll(false);
            loading.SetActive(true);
            showAdAction();
        }
    }
    /// <summary>
    /// Success path: raises unlockLevel, plays the success sound, freezes time 2 s later, brings up
    /// the success dialog and banks the score. Unlike the failure dialogs it does not show loading.
    /// </summary>
    public void DiaLogSuccess()
    {
        if (!isGameOver && !isGamePaused && isGameStart)
        {

            // unlockLevel only rises, to Level minus 2 when lower. Example: finishing Level 5 with
            // unlockLevel 1 sets it to 3; with unlockLevel 4 it stays 4.
            if (PlayerPrefs.GetInt("unlockLevel") < (PlayerPrefs.GetInt("Level") - 2))
            {

                PlayerPrefs.SetInt("unlockLevel", PlayerPrefs.GetInt("Level") - 2);

            }
			aud.PlayOneShot (success);
			Invoke ("TimeScaleZero",2f);
			rcccan.GetComponent<Canvas>().enabled = false;

            Success = true;
            Debug.Log("hoiii");
            isGameOver = true;
            isGameStart = false;

            sucessDiaAnim.SetBool("NoExit", false);
            sucessDiaAnim.SetBool("Exit", true);
            DeActiveAll(false);

            // Score can be negative, in which case TotalEarning shrinks.
            PlayerPrefs.SetInt("TotalEarning",PlayerPrefs.GetInt("TotalEarning")+Score);
            showAdAction();
        }
    }
    /// <summary>
    /// Uses isGamePaused instead of isGameOver so BtnResume can return to play; clearing
    /// isGameStart stops the timer. Time freezes 2 s later unless BtnResume cancels it first.
    /// </summary>
    public void BtnPause()
    {
        if (!isGameOver && !isGamePaused && isGameStart)
        {
			aud.PlayOneShot (clp);
			Pauseanim.SetBool("NoExit", false);
			Pauseanim.SetBool("Exit", true);
			Invoke ("TimeScaleZero",2f);
            isGamePaused = true;
            isGameStart = false;

            DeActiveAll(false);
			rcccan.GetComponent<Canvas>().enabled = false;
            loading.SetActive(true);
            // Pause always shows the Chartboost ad and does not advance the showAdAction count.
            ShowAds.Instance.ShowChartboost();
        }
    }
       
    /// <summary>
    /// Resume has no guard. It always restores time, the UI and the active-run flags, and cancels
    /// the 2-second freeze of BtnPause if it has not fired yet.
    /// </summary>
    public void BtnResume()
    {
		aud.PlayOneShot (clp);
		CancelInvoke ("TimeScaleZero");
        Pauseanim.SetBool("NoExit", true);
        Pauseanim.SetBool("Exit", false);
		rcccan.GetComponent<Canvas>().enabled = true;
        isGamePaused = false;
        isGameStart = true;
        // Needed when the 2-second freeze has already run, since CancelInvoke above only stops one
        // that is still pending.
        Time.timeScale = 1f;
        DeActiveAll(true);
        loading.SetActive(false);
    }
    /// <summary>
    /// Stores main_menu = 2 and loads the scene at build index 4. timeScale is reset first because
    /// it is global and would otherwise stay 0 in the loaded scene. BtnMenu stores 1, and BtnLevels
    /// and BtnNext store 3.
    /// </summary>
    public void BtnRestart()
    {
		aud.PlayOneShot (clp);
		rcccan.GetComponent<Canvas>().enabled = true;
        Time.timeScale = 1f;


        PlayerPrefs.SetInt("main_menu", 2);
        Application.LoadLevel(4);
        loading.SetActive(false);


    }
    public void BtnMenu()
    {
		aud.PlayOneShot (clp);
		rcccan.GetComponent<Canvas>().enabled = true;
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("main_menu", 1);
        Application.LoadLevel(4);
        loading.SetActive(false);

    }
    public void BtnLevels()
    {
        Time.timeScale = 1f;
        PlayerPrefs.SetInt("main_menu", 3);
        Application.LoadLevel(4);
		aud.PlayOneShot (clp);
		rcccan.GetComponent<Canvas>().enabled = true;
        loading.SetActive(false);

    }
    /// <summary>
    /// Both branches store main_menu = 3 and load build index 4, so Level 10 leaves the same way as
    /// every other level.
    /// </summary>
    public void BtnNext()
    {
		rcccan.GetComponent<Canvas>().enabled = true;
        Time.timeScale = 1f;

        if (PlayerPrefs.GetInt("Level") != 10)
        {
            PlayerPrefs.SetInt("main_menu", 3);
            Application.LoadLevel(4);
        }
        else
        {
            PlayerPrefs.SetInt("main_menu", 3);
            Application.LoadLevel(4);
        }
		aud.PlayOneShot (clp);
        loading.SetActive(false);

    }
    /// <summary>
    /// Adds 200; ScoreMinus takes the same amount off and ParkScore adds 1000. Example: ParkScore,
    /// ScorePlus and two ScoreMinus calls give 1000 + 200 - 400 = 800.
    /// </summary>
    public void ScorePlus()
    {
        Score += 200;
    }

    public void ParkScore()
    {
        Score += 1000;
    }
	/// <summary>
	/// Called through Invoke by name, so renaming it breaks the four Invoke calls and the
	/// CancelInvoke in BtnResume. Update still runs afterwards, but scaled timers and coroutines
	/// such as hornsound stop.
	/// </summary>
	public void TimeScaleZero(){
		Time.timeScale = 0f;
	}

    public void ScoreMinus()
    {
        Score -= 200;
    }
	/// <summary>
	/// Closes the start dialog and starts the run: isGameStart true lets Update count down. It has
	/// no guard, so calling it after the run ended sets isGameStart again, though the timer stays
	/// stopped while isGameOver is set.
	/// </summary>
	public void StartOk(){
		aud.PlayOneShot (clp);
		rcccan.GetComponent<Canvas>().enabled = true;
        startDiaanim.SetBool("NoExit",true);
        startDiaanim.SetBool("Exit",false);
		isGameStart = true;
		DeActiveAll (true);
        loading.SetActive(false);
	
	}

	/// <summary>
	/// Looks up ParkingScript, a different component from the ParkingScriptPrisnor that Start
	/// configures; GetComponent returns null when the Player-tagged object lacks it, and the call
	/// then throws.
	/// </summary>
	public void ParkingObjective(){
		GameObject.FindGameObjectWithTag ("Player").GetComponent<ParkingScript> ().ObjectiveOK ();
	}
	/// <summary>
	/// Parameterless wrapper so DeActiveAll(false) can be scheduled with Invoke, which cannot pass
	/// arguments.
	/// </summary>
	void Deactive(){
		DeActiveAll (false);
	}
	/// <summary>
	/// Brings the start dialog up again with the success sound; it changes neither loading nor
	/// isGameStart, and StartOk closes it.
	/// </summary>
	public void obj(){
		startDiaanim.SetBool("NoExit",false);
		startDiaanim.SetBool("Exit",true);
		aud.PlayOneShot (success);
    }
    /// <summary>
    /// Hides the list, enables girlcamera and calls DiaLogSuccess 1.2 s later, which still has to
    /// pass its guard.
    /// </summary>
    public void ListOFF() {
        AllList.SetActive(false);
		girlcamera.SetActive (true);
		Invoke ("DiaLogSuccess", 1.2f);
    }
	/// <summary>
	/// Schedules truckwork2 after 0.3 s, which schedules truckwork3 after another 2.2 s, so
	/// truckwork3 is invoked 2.5 s after this call, all on scaled time.
	/// </summary>
	void truckwork(){
		Invoke ("truckwork2", 0.3f);
	}
	void truckwork2(){
		Invoke ("truckwork3", 2.2f);
	}
/// <summary>
/// Hides the first character camera and reopens the dialog through obj; vele2Move2 does the same
/// for the second character.
/// </summary>
public void veleMove2(){
		charactercamera.SetActive (false);
		obj ();
}
	/// <summary>
	/// Scheduled by secondParking: releases the player's Rigidbody and enables the first character
	/// and its camera. vele2Move is its counterpart for charactervele2.
	/// </summary>
	void veleMove(){
        GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody>().isKinematic = false;
        charactercamera.SetActive (true);
		charactervele.SetActive (true);
	}
	void vele2Move(){
        GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody>().isKinematic = false;
        charactercamera2.SetActive (true);
		charactervele2.SetActive (true);
	}
public void vele2Move2(){
		charactercamera2.SetActive (false);
		obj ();
}
    /// <summary>
    /// Advances a level to its next stage, chosen by counter: 1 reads parking2, 2 reads parking3
    /// and 3 reads parking4, and each case writes the next key with its own case number, so the
    /// number Start stored flows through all stages. Example for Level 5: parking2 = 2 runs case 2
    /// and stores parking3 = 2, counter 2 runs case 2 and stores parking4 = 2, and counter 3 calls
    /// DiaLogSuccess.
    /// </summary>
    public void secondParking()
    {
        if (PlayerPrefs.GetInt("counter") == 1) {
            switch (PlayerPrefs.GetInt("parking2"))
            {
                case 0:
                    // Slider clamps to its maxValue, so 100 fills it completely whenever maxValue
                    // is 100 or less.
                    sli.value = 100;
                    Levelsdata[0].SetActive(false);
                    Leveltexts[0].SetActive(false);
                    Levelsdata[1].SetActive(true);
                    Leveltexts[1].SetActive(true);
                    // This case does not reset the character's position, so it starts from the
                    // spot Start set.
                    Invoke("veleMove", 0.8f);
                    PlayerPrefs.SetInt("parking3", 0);
                    break;
                case 1:
					
                    sli.value = 100;
                    Levelsdata[2].SetActive(false);
                    Leveltexts[1].SetActive(false);
                    Levelsdata[3].SetActive(true);
                    Leveltexts[2].SetActive(true);
                    // Destroy takes effect at the end of the frame; the case then enables the next
                    // car and returns the character to its start spot before the walk.
                    Destroy(parkingCARS[1]);
                    parkingCARS[2].SetActive(true);
                    charactervele.transform.localPosition = new Vector3(-380.99f, 151.24f, -92.76f);
                    Invoke("veleMove", 0.3f);
                    PlayerPrefs.SetInt("parking3", 1);
                    break;
                case 2:
                    sli.value = 100;
                    Levelsdata[4].SetActive(false);
                    Leveltexts[1].SetActive(false);
                    Levelsdata[5].SetActive(true);
                    Leveltexts[2].SetActive(true);
                    Destroy(parkingCARS[3]);
                    parkingCARS[0].SetActive(true);
                    charactervele.transform.localPosition = new Vector3(-380.99f, 151.24f, -92.76f);
                    Invoke("veleMove", 0.3f);
                    PlayerPrefs.SetInt("parking3", 2);
                    break;
                case 3:
                    sli.value = 100;
                    Levelsdata[0].SetActive(false);
                    Levelsdata[7].SetActive(true);
                    Destroy(parkingCARS[2]);
                    parkingCARS[3].SetActive(true);
                    parkingCARS[3].transform.localPosition = new Vector3(-355.1f, 152.21f, -147.84f);
                    parkingCARS[3].transform.localRotation = Quaternion.Euler(0, 58.172f, 0);
                    // Cases 3 and 7 place a car directly and reopen the dialog through obj instead
                    // of scheduling a character walk.
                    obj();
                    PlayerPrefs.SetInt("parking3", 3);
                    break;
                case 4:
                    sli.value = 100;
					Levelsdata[10].SetActive(false);
					Leveltexts[4] .SetActive(false);
					Levelsdata[9].SetActive(true);
					Leveltexts[5] .SetActive(true);
					Invoke("vele2Move",0.8f);
					PlayerPrefs.SetInt ("parking3", 4);
					break;
                case 5:
                    sli.value = 100;
				Levelsdata[11].SetActive(false);
				Leveltexts[5] .SetActive(false);
					seconpark[0].SetActive(true);
				Leveltexts[6] .SetActive(true);
				Destroy(parkingCARS[4]);
				parkingCARS[6].SetActive(true);
				charactervele2.transform.localPosition = new Vector3(-602.39f,151.23f,-420.5f);
				Invoke("vele2Move", 0.3f);
                    PlayerPrefs.SetInt("parking3", 5);
                    break;
                case 6:
                    sli.value = 100;
                    seconpark[1].SetActive(false);
                    Leveltexts[5].SetActive(false);
                    seconpark[2].SetActive(true);
                    Leveltexts[6].SetActive(true);
                    Destroy(parkingCARS[7]);
                    parkingCARS[8].SetActive(true);
                    charactervele2.transform.localPosition = new Vector3(-602.39f, 151.23f, -420.5f);
                    Invoke("vele2Move", 0.3f);
                    PlayerPrefs.SetInt("parking3", 6);
                    break;
                case 7:
                    sli.value = 100;
                    Levelsdata[7].SetActive(true);
					Levelsdata[10].SetActive(false);
					seconpark[4].SetActive(true);
					Destroy(parkingCARS[5]);
					parkingCARS[7].SetActive(true);
					parkingCARS[7].transform.localPosition = new Vector3(-572.93f,187.42f,-399.07f);
					parkingCARS[7].transform.localRotation = Quaternion.Euler(0, 9.251f, 0);
                    obj();
                    PlayerPrefs.SetInt("parking3", 7);
                    break;
                case 8:
                    Levelsdata[8].SetActive(false);
                    Leveltexts[8].SetActive(false);
                    seconpark[4].SetActive(true);
                    Leveltexts[4].SetActive(true);
                    PlayerPrefs.SetInt("parking3", 8);
                    break;
				case 9:
					Levelsdata[9].SetActive(false);
					Leveltexts[9].SetActive(false);
					// For levels 12 and 13, whose parking2 is 9 and 10, the first stage already
					// ends the run.
					DiaLogSuccess ();
					PlayerPrefs.SetInt ("parking3", 9);
					break;
				case 10:
					Levelsdata[10].SetActive(false);
					Leveltexts[10].SetActive(false);
					DiaLogSuccess ();
					PlayerPrefs.SetInt ("parking3", 10);
					break;
				case 11:
					Levelsdata[11].SetActive(false);
					Leveltexts[11].SetActive(false);
					// Level 14, whose parking2 is 11, moves the player to this fixed spot at each
					// stage.
					GameObject.FindGameObjectWithTag("Player").transform.localPosition = new Vector3(-240.57f,152.97f,-798.51f);
					GameObject.FindGameObjectWithTag("Player").transform.localRotation = Quaternion.Euler(0,-51.854f,0);
					PlayerPrefs.SetInt ("parking3", 11);
					break;
            default:
               
                    break;
	
			}
            // UIExtras are hidden 0.3 s after every stage change, including an unmatched case.
            Invoke("Deactive", 0.3f);
        }
        else if (PlayerPrefs.GetInt("counter") == 2) {
            // In this stage cases 0, 1, 4, 5, 9 and 10 call DiaLogSuccess; the others set up a
            // further stage or move the player.
            switch (PlayerPrefs.GetInt("parking3"))
            {
                case 0:
				// DiaLogSuccess runs before the object changes below, so those changes still
				// happen after the run is over.
				DiaLogSuccess();
                    Levelsdata[1].SetActive(false);
                    Leveltexts[1].SetActive(false);
                    Levelsdata[1].SetActive(true);
                    PlayerPrefs.SetInt("parking4", 0);
                    break;
                case 1:
				DiaLogSuccess();
					PlayerPrefs.SetInt("parking4", 1);
                    break;
                case 2:
                    sli.value = 100;
                    Levelsdata[5].SetActive(false);
                    Leveltexts[2].SetActive(false);
                    Levelsdata[6].SetActive(true);
                    Leveltexts[2].SetActive(true);
                    Destroy(parkingCARS[0]);
                    parkingCARS[1].SetActive(true);
                    charactervele.transform.localPosition = new Vector3(-380.99f, 151.24f, -92.76f);
                    Invoke("veleMove", 0.3f);
                    PlayerPrefs.SetInt("parking4", 2);
                    break;
                case 3:
                    sli.value = 100;
                    Levelsdata[7].SetActive(false);
                    Levelsdata[8].SetActive(true);
                    Destroy(parkingCARS[3]);
                    parkingCARS[4].SetActive(true);
                    parkingCARS[4].transform.localPosition = new Vector3(-368.062f, 152.428f, -160.318f);
                    parkingCARS[4].transform.localRotation = Quaternion.Euler(0, -122.762f, 0);
                    obj();
                    PlayerPrefs.SetInt("parking4", 3);
                    break;
                case 4:
				DiaLogSuccess();
                    Levelsdata[9].SetActive(false);
                    Leveltexts[1].SetActive(false);
                    PlayerPrefs.SetInt("parking4", 4);
                    break;
                case 5:
				DiaLogSuccess();
                    PlayerPrefs.SetInt("parking4", 5);
                    break;
                case 6:
                    sli.value = 100;
                    seconpark[2].SetActive(false);
                    Leveltexts[6].SetActive(false);
                    seconpark[3].SetActive(true);
                    Leveltexts[6].SetActive(true);
                    Destroy(parkingCARS[8]);
                    parkingCARS[4].SetActive(true);
                    charactervele2.transform.localPosition = new Vector3(-602.39f, 151.23f, -420.5f);
                    Invoke("vele2Move", 0.3f);
                    PlayerPrefs.SetInt("parking4", 6);
                    break;
                case 7:
                    sli.value = 100;
                    Levelsdata[7].SetActive(true);
                    seconpark[4].SetActive(false);
                    seconpark[5].SetActive(true);
                    Destroy(parkingCARS[7]);
                    parkingCARS[8].SetActive(true);
                    parkingCARS[8].transform.localPosition = new Vector3(-582.17f, 187.34f, -387.01f);
                    parkingCARS[8].transform.localRotation = Quaternion.Euler(0, 2.8f, 0);
                    obj();
                    PlayerPrefs.SetInt("parking4", 7);
                    break;
                case 8:
                    Levelsdata[8].SetActive(false);
                    Leveltexts[8].SetActive(false);
                    seconpark[4].SetActive(true);
                    Leveltexts[4].SetActive(true);
                    PlayerPrefs.SetInt("parking4", 8);
                    break;
				case 9:
					Levelsdata[9].SetActive(false);
					Leveltexts[9].SetActive(false);
					DiaLogSuccess ();
					PlayerPrefs.SetInt ("parking4", 9);
					break;
				case 10:
					Levelsdata[10].SetActive(false);
					Leveltexts[10].SetActive(false);
					DiaLogSuccess ();
					PlayerPrefs.SetInt ("parking4", 10);
					break;
				case 11:
					Levelsdata[11].SetActive(false);
					Leveltexts[11].SetActive(false);
					GameObject.FindGameObjectWithTag("Player").transform.localPosition = new Vector3(-240.57f,152.97f,-798.51f);
					GameObject.FindGameObjectWithTag("Player").transform.localRotation = Quaternion.Euler(0,-51.854f,0);
					PlayerPrefs.SetInt ("parking4", 11);
					break;
            default:
              
                    break;

            }
            Invoke("Deactive", 0.3f);
        }
        else if (PlayerPrefs.GetInt("counter") == 3)
        {
            // In the last stage cases 2, 3, 6, 7, 9 and 10 call DiaLogSuccess; the others only
            // swap objects and texts or move the player.
            switch (PlayerPrefs.GetInt("parking4"))
            {
			case 0:
				Levelsdata [0].SetActive (false);
				Leveltexts [0].SetActive (false);
				Levelsdata [1].SetActive (true);
				PlayerPrefs.SetInt ("parking5", 0);
				break;
			case 1:
				Levelsdata [1].SetActive (false);
				Leveltexts [1].SetActive (false);
                    Leveltexts[4].SetActive(true);
				seconpark [0].SetActive (true);
				PlayerPrefs.SetInt ("parking5", 1);
				break;
			case 2:
                    DiaLogSuccess();
                    PlayerPrefs.SetInt ("parking5", 2);
				break;
			case 3:
				Levelsdata[0].SetActive(false);
                    Leveltexts[3].SetActive(false);
                    DiaLogSuccess();
                    PlayerPrefs.SetInt ("parking5", 3);
				break;
			case 4:
				Levelsdata [4].SetActive (false);
				Leveltexts [4].SetActive (false);
                    Leveltexts[1].SetActive(true);
                    seconpark[2].SetActive(true);
				PlayerPrefs.SetInt ("parking5", 4);
				break;
			case 5:
				Levelsdata [5].SetActive (false);
				Leveltexts [5].SetActive (false);
                    Leveltexts[4].SetActive(true);
                    seconpark[3].SetActive(true);
				PlayerPrefs.SetInt ("parking5", 5);
				break;
			case 6:
                    DiaLogSuccess();
                    PlayerPrefs.SetInt ("parking5", 6);
				break;
			case 7:
                    DiaLogSuccess();
                    PlayerPrefs.SetInt ("parking5", 7);
				break;
			case 8:
				Levelsdata [8].SetActive (false);
				Leveltexts [8].SetActive (false);
				seconpark [4].SetActive (true);
				Leveltexts [4].SetActive (true);
				PlayerPrefs.SetInt ("parking5", 8);
				break;
			case 9:
                    DiaLogSuccess();
                    PlayerPrefs.SetInt ("parking5", 9);
				break;
			case 10:
				Levelsdata[10].SetActive(false);
					Leveltexts[10].SetActive(false);
					DiaLogSuccess ();
				PlayerPrefs.SetInt ("parking5", 10);
				break;
			case 11:
				Levelsdata[11].SetActive(false);
					Leveltexts[11].SetActive(false);
					GameObject.FindGameObjectWithTag("Player").transform.localPosition = new Vector3(-240.57f,152.97f,-798.51f);
					GameObject.FindGameObjectWithTag("Player").transform.localRotation = Quaternion.Euler(0,-51.854f,0);
				PlayerPrefs.SetInt ("parking5", 11);
				break;
            default:


                    break;

            }
            Invoke("Deactive", 0.3f);
        }
        else
        {
            // Reached when counter is 0 or above 3: counter returns to 0 and the run succeeds,
            // subject to the guard in DiaLogSuccess. No Deactive is scheduled on this path.
            PlayerPrefs.SetInt("counter", 0);
            DiaLogSuccess();
        }
    }

    /// <summary>
    /// Increments GameManager.Instance.adcount, then picks the network by its parity. Example: from
    /// 0 the first call makes it 1 and shows Chartboost, and the next makes it 2 and shows the
    /// Unity ad. Damage, time-up and success feed this count; pause does not.
    /// </summary>
    public void showAdAction()
    {
        GameManager.Instance.adcount++;

        if (GameManager.Instance.adcount % 2 == 0)
        {
            ShowAds.Instance.ShowUnityAd();

        }
        else
        {
            ShowAds.Instance.ShowChartboost();
        }
    }
   
}
