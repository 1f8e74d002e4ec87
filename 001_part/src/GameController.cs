using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Holds the run's score and ore, and at the end of a run saves the totals, volumes and session
/// count and shows the results popup once.
/// </summary>
public class GameController : MonoBehaviour
{
	//The static designation makes this variable available from any script.
	public static int score;
	
	public GameObject counter;
	
	private int highScore;
	
	private int totalOre;
	
	private int totalCumOre;

	public static int ore;
	
	private float lastUpdate;
	
	private GameObject player;

	public GameObject results;
	
	public bool resultsSetActive = false;
	
	public GameObject newHighScore;
	
	public int increase = 5;
	
	public static bool playerDead = false;
	
	//This is used for corporate builds to disable sleep timeout which is
	//necessary for running overnight kiosk mode.
	public static int sleepTimeout;

	public bool saveStats;
	
	public int numberOfSessions;

	//Volume setting related
	public GameObject musicSlider;
	public float savedMusicValue;
	Slider musicVolumeSlider;
	
	public GameObject SFXSlider;
	public float savedSFXValue;
	Slider SFXVolumeSlider;
	
	public int activeVehicle;

	public virtual void Awake ()
	{

		// Set in Awake so orientation is fixed before any Start runs.
		Screen.orientation = ScreenOrientation.Portrait;
		
		// Static fields outlive scene reloads, so the dead flag is reset for each new run.
		playerDead = false;
		
	}
	
	// Use this for initialization
	public virtual void Start ()
	{

		//Search for the gameObject with the target script.
		player = GameObject.FindGameObjectWithTag("Player");
		
		//Disable sleep timeout for corporate kiosk mode builds.
		Screen.sleepTimeout = -1;
		
		//Set starting value for this object inside the game scene.
		score = 0;
		
		ore = 0;
		
		//Retrieval of the saved values.
		highScore = PlayerPrefs.GetInt ("High Score");
		
		totalOre = PlayerPrefs.GetInt ("Total Ore");
		
		totalCumOre = PlayerPrefs.GetInt ("Total Cumulative Ore");
		
		numberOfSessions = PlayerPrefs.GetInt ("NumberOfSessions");
		
		// Counted now but saved only when the run ends, so a run quit before that is not counted.
		numberOfSessions += 1;
		
		activeVehicle = PlayerPrefs.GetInt ("Active Vehicle");

		if (PlayerPrefs.HasKey ("EarlyAdopter") == false)
		{
			
			PlayerPrefs.SetInt("EarlyAdopter", 3);
			
		}
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		
		bool checkSaveStats = true;
		
		if (saveStats == checkSaveStats)
		{
			
			// The coroutine clears saveStats on its first pass, so setting the flag saves once.
			StartCoroutine(SaveAndOrActivateResultsPopup());
			
		}
		
		// A destroyed player object compares equal to null, which is taken as the end of the run.
		if (player == null)
		{
				
			saveStats = true;

			playerDead = true;
				
			StartCoroutine (SaveAndOrActivateResultsPopup ());
		
		}
		
	}

	public virtual void UpdateScoreText ()
	{
		
	}
	
	public virtual void UpdateOreText ()
	{
		
	}
	
	public virtual IEnumerator SaveAndOrActivateResultsPopup ()
	{
		
		bool checkSaveStats = true;
		bool checkPlayerDead = true;
		
		if (saveStats == checkSaveStats)
		{
			
			saveStats = false;
			
			IntToArray targetScript = (IntToArray)counter.GetComponent(typeof(IntToArray));
			
			// The displayed counter's value is used as the final score rather than the static
			// score.
			score = targetScript.num;
			
			//Save the data
			PlayerPrefs.SetInt ("Total Ore", totalOre + ore);
			
			PlayerPrefs.SetInt ("Total Cumulative Ore", totalCumOre + ore);
			
			PlayerPrefs.SetInt ("Player Score", score);
			
			// highScore is the value loaded at Start, so the comparison is against the best before
			// this run.
			if (score > highScore)
			{
				
				PlayerPrefs.SetInt ("High Score", score);
				
			}
			
			//This is a temporary variable to hold a value to be displayed
			//in the broken pipe after a player has dies and re-loads.  It
			//is cleared when the broken pipe link button is clicked.
			PlayerPrefs.SetInt("Last Session Ore", ore);
			
			PlayerPrefs.SetInt ("NumberOfSessions", numberOfSessions);
			
			// Makes the next ExplosionRise start with no start-up delay.
			PlayerPrefs.SetInt ("StartUpAnimationDelay", 1);
			
			musicVolumeSlider = (Slider) musicSlider.GetComponent(typeof(Slider));
			
			savedMusicValue = musicVolumeSlider.normalizedValue;
			
			PlayerPrefs.SetFloat ("MusicVolume", savedMusicValue);
			
			SFXVolumeSlider = (Slider)SFXSlider.GetComponent(typeof(Slider));
			
			savedSFXValue = SFXVolumeSlider.normalizedValue;
			
			PlayerPrefs.SetFloat ("SFXVolume", savedSFXValue);
			
		}
		
		// resultsSetActive stops the popup and analytics from firing again on later frames.
		if (playerDead == checkPlayerDead && resultsSetActive == false)
		{
			
			results.SetActive (true);
			
			resultsSetActive = true;
			
			AnalyticsCustomEvents targetAnalyticsScript = (AnalyticsCustomEvents)GetComponent(typeof(AnalyticsCustomEvents));
			
			targetAnalyticsScript.score = score;
			
			targetAnalyticsScript.activeVehicle = activeVehicle;
			
			targetAnalyticsScript.sendScore = true;
			
			if (score > highScore)
			{
				
				targetAnalyticsScript.highScore = score;
				
				targetAnalyticsScript.activeVehicle = activeVehicle;
				
				targetAnalyticsScript.sendHighScore = true;
				
				// The short wait shows the results first, then the new-high-score banner.
				yield return new WaitForSeconds(0.3f);
				
				newHighScore.SetActive(true);
				
			}
			
		}
		
	}
	
}
