/*
 * Runs one level's session. It keeps a per-second countdown in RemainingTime and handles the
 * pause, game-over, resume and level-complete screens, ConsoliAds banner and interstitial calls,
 * and sounds found by name. Trigger scripts reach it with SendMessage to the object named
 * GameLogic, and UI buttons call its public methods. Each end state silences the car and sets
 * timeScale to 0, while OnGameResume and OnPlayed restore audio and set it back to 1. Level
 * progress lives in Preferences.Instance, so replay and next level only reload the current scene.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
public class GameLogic : MonoBehaviour
{
	
    private bool videoPlayed;
	public GameObject pausedDial;
	public GameObject GameOverDial;
	public GameObject LevelCompleteDial;
	public GameObject LevelCompleteDial6;
	public GameObject nxtBtn;
	public GameObject loading;
	public GameObject watchvideo;
	public GameObject GameOverPedistrian;
	/// <summary>
	/// Start copies this into RemainingTime.TimeInSeconds. After the first tick, timer overwrites
	/// it with the remaining seconds, so it no longer holds the starting time.
	/// </summary>
	public int levelTime = 100;
	public Text timerText;
	public GameObject bar;
	public float timebar = 1f;
	public float fuelbar = 20f;
	private bool flagGameOver;
	public GameObject tut_Canvas;
	private bool timepause;
	public GameObject poleanim;
	public GameObject joystick;
	private bool SoundRepeat;
	public GameObject polebtn;
	public GameObject TruckDoor;
	public GameObject truckdooropen;
	public GameObject truckdoorclose;
    /// <summary>
    /// Pause and game over leave timeScale at 0 when a scene is reloaded. This resets it, and
    /// unpauses audio, before the countdown starts.
    /// </summary>
    void Start()
    {
        ConsoliAds.Instance.HideBanner();
        Time.timeScale = 1;
        AudioListener.pause = false; 
		RemainingTime.TimeInSeconds = levelTime;
		// InvokeRepeating runs on scaled time, so the countdown halts whenever timeScale is 0 and
		// carries on when it returns to 1.
		InvokeRepeating ("timer", 1.0f, 1.0f);
        loading.SetActive(false);
        Debug.Log("Enter in Level" + Preferences.Instance.LevelUnlock);
		
    }

    void Update()
    {
        // When this shared GameManager flag is true, play resumes through OnPlayed, which adds 20
        // seconds. The flag is then cleared, so each setting grants this once.
        if(GameManager.Instance.rewardVideoStatus == true)
        {
            Debug.Log("video should play and banner should remove");
            OnPlayed();
            GameManager.Instance.rewardVideoStatus = false;
        }
        	// This check runs every frame, even at timeScale 0. flagGameOver makes it send game over
        	// once, until OnPlayed resumes play.
        	if (RemainingTime.TimeInSeconds <= 0 && !flagGameOver) {
			
		// If no object is named GameLogic, Find returns null and this call throws.
		// DontRequireReceiver only covers a found object that lacks OnGameOver.
		GameObject.Find ("GameLogic").SendMessage("OnGameOver",0,SendMessageOptions.DontRequireReceiver);
			
			
		}
		
		
    }
	/// <summary>
	/// Example: with 3 seconds left, one tick stores 2 in both RemainingTime.TimeInSeconds and
	/// levelTime, shows "2", and timecountdown plays the countdown sound.
	/// </summary>
	void timer()
	{
		// One second off the level's time, shown on screen.
		RemainingTime.TimeInSeconds--;
		levelTime = RemainingTime.TimeInSeconds;
		timerText.text = levelTime.ToString();
		timecountdown();
	}
	void timecountdown()
	{
		// This is true on every tick from 9 down, including 0 and below, so the sound repeats once
		// a second until the countdown stops.
		if (levelTime < 10) {
			GameObject.Find("countdown").GetComponent<AudioSource>().Play();
			
		}
		
		
	}
	public void horn()
	{
		
		GameObject.Find("horn").GetComponent<AudioSource>().Play();
		
	}
	/// <summary>
	/// Waits six seconds of scaled time, then sends game over the same way Update does. A zero
	/// timeScale holds the wait, and OnGameResume's StopAllCoroutines cancels it.
	/// </summary>
	IEnumerator over()
	{
		
		
		yield return new WaitForSeconds(6f);
		GameObject.Find ("GameLogic").SendMessage("OnGameOver",0,SendMessageOptions.DontRequireReceiver);
		
		
		
	}
	/// <summary>
	/// Extends the shared countdown by 20 seconds, for example 0 becomes 20, which also lifts
	/// Update's game-over condition.
	/// </summary>
	public void addtimer()
	{
		 RemainingTime.TimeInSeconds = RemainingTime.TimeInSeconds + 20;
	
		
		
	}
	/// <summary>
	/// Delays OnLevelComplete by three seconds of scaled time, so the wait is held while the game
	/// is paused.
	/// </summary>
	IEnumerator LateLevelComplete()
    {
        yield return new WaitForSeconds(3);
        OnLevelComplete();
    }

	/// <summary>
	/// Stops background, game-over and car audio and plays the pause sound. OnGameResume undoes
	/// each of these steps.
	/// </summary>
	public void OnGamePause()
	{
		
        ConsoliAds.Instance.ShowBanner(ConsoliAds.BannerPosition.Bottom);
        ConsoliAds.Instance.ShowInterstitial(ConsoliAds.InterstitialMoment.StandardNavigation);
        GameObject.Find("BG").GetComponent<AudioSource>().Stop();
        GameObject.Find("GAMEOVER").GetComponent<AudioSource>().Stop();
        GameObject.Find("GAMEPAUSE").GetComponent<AudioSource>().Play();
		
		((RCCCarControllerV2)FindObjectOfType(typeof(RCCCarControllerV2))).EngineSoundOff();
		// The car's "All Audio Sources" child is disabled only if it exists, so a car without it
		// still pauses.
		if(((RCCCarControllerV2)FindObjectOfType(typeof(RCCCarControllerV2))).transform.FindChild("All Audio Sources")!=null){
	((RCCCarControllerV2)FindObjectOfType(typeof(RCCCarControllerV2))).transform.FindChild("All Audio Sources").gameObject.SetActive(false);}
		pausedDial.SetActive(true);
		

        // Freezes physics, the countdown and scaled coroutines until OnGameResume sets timeScale
        // back to 1.
        Time.timeScale = 0;
        
		
	}
     
	public void OnGameOver()
	{
        // SoundRepeat is only ever set true, so the game over sound plays at most once per scene
        // load.
        if (SoundRepeat == false)
        {
            SoundRepeat = true;




            GameObject.Find("GAMEOVER").GetComponent<AudioSource>().Play();
        }
        // Each car sound is looked up by name and stopped only if found, so a missing source is
        // skipped rather than throwing.
        if (GameObject.Find("Engine Sound AudioSource") != null)
        {
            GameObject.Find("Engine Sound AudioSource").GetComponent<AudioSource>().Stop();
        }
        if (GameObject.Find("Skid Sound AudioSource") != null)
        {
            GameObject.Find("Skid Sound AudioSource").GetComponent<AudioSource>().Stop();
        }
 
        if (GameObject.Find("Gear Shifting AudioSource") != null)
        {
            GameObject.Find("Gear Shifting AudioSource").GetComponent<AudioSource>().Stop();
        }

        // Setting this keeps Update from sending game over again while the dialog is up.
        flagGameOver = true;
        GameOverDial.SetActive(true);
        
        ConsoliAds.Instance.ShowBanner(ConsoliAds.BannerPosition.Bottom);
        ConsoliAds.Instance.ShowInterstitial(ConsoliAds.InterstitialMoment.BackCancelExit);
        GameObject.Find("BG").GetComponent<AudioSource>().Stop();
        ((RCCCarControllerV2)FindObjectOfType(typeof(RCCCarControllerV2))).EngineSoundOff();
		if(((RCCCarControllerV2)FindObjectOfType(typeof(RCCCarControllerV2))).transform.FindChild("All Audio Sources")!=null){
	((RCCCarControllerV2)FindObjectOfType(typeof(RCCCarControllerV2))).transform.FindChild("All Audio Sources").gameObject.SetActive(false);}
        ((RCCCarControllerV2)FindObjectOfType(typeof(RCCCarControllerV2))).gameObject.GetComponent<Rigidbody>().isKinematic = true;
       
        Time.timeScale = 0;
        
		
	}

   /// <summary>
   /// OnPlayed restarts play and adds 20 seconds before the rewarded video is requested, so the
   /// extra time does not depend on the video.
   /// </summary>
   public void Btn_Watch_Video_For_Resume()
	{
        Time.timeScale = 1;
        OnPlayed();
        ConsoliAds.Instance.HideBanner();
        ConsoliAds.Instance.ShowRewardedVideo(ConsoliAds.RewardedMoment.PreserveProgress);
		Time.timeScale = 1;
        if (videoPlayed == true)
        {
            mancollsion.detactGameover = false;
            GameOverDial.SetActive(false);
            videoPlayed = false;



            GameObject.Find("BG").GetComponent<AudioSource>().Play();
            ((RCCCarControllerV2)FindObjectOfType(typeof(RCCCarControllerV2))).EngineSoundOff();
            if (((RCCCarControllerV2)FindObjectOfType(typeof(RCCCarControllerV2))).transform.FindChild("All Audio Sources") != null)
            {
                ((RCCCarControllerV2)FindObjectOfType(typeof(RCCCarControllerV2))).transform.FindChild("All Audio Sources").gameObject.SetActive(true);
            }
            GameObject.Find("GAMEOVER").GetComponent<AudioSource>().Stop();
            ((RCCCarControllerV2)FindObjectOfType(typeof(RCCCarControllerV2))).gameObject.GetComponent<Rigidbody>().isKinematic = false;
            addtimer();
            ConsoliAds.Instance.HideBanner();

            Time.timeScale = 1;
        
		
    
        
		}
	}


    /// <summary>
    /// Undoes OnGameOver: it clears both game-over flags, hides the dialog, restores music and car
    /// audio, and unfreezes the car. It also adds 20 seconds, so Update does not end the game again
    /// on the next frame.
    /// </summary>
    public void OnPlayed()
    {
        flagGameOver = false;
        mancollsion.detactGameover = false;
        GameOverDial.SetActive(false);
        videoPlayed = false;



        GameObject.Find("BG").GetComponent<AudioSource>().Play();
        GameObject.Find("GAMEOVER").GetComponent<AudioSource>().Stop();
        ((RCCCarControllerV2)FindObjectOfType(typeof(RCCCarControllerV2))).gameObject.GetComponent<Rigidbody>().isKinematic = false;
        addtimer();
        ((RCCCarControllerV2)FindObjectOfType(typeof(RCCCarControllerV2))).EngineSoundOn();
        if (((RCCCarControllerV2)FindObjectOfType(typeof(RCCCarControllerV2))).transform.FindChild("All Audio Sources") != null)
        {
            ((RCCCarControllerV2)FindObjectOfType(typeof(RCCCarControllerV2))).transform.FindChild("All Audio Sources").gameObject.SetActive(true);
        }
        ConsoliAds.Instance.HideBanner();

        Time.timeScale = 1;
    }


    /// <summary>
    /// Reached by SendMessage from the animal triggers and by LateLevelComplete. The car controller
    /// is disabled first so that driving input stops before the dialog appears.
    /// </summary>
    public void OnLevelComplete()
	{
  
        ((RCCCarControllerV2)FindObjectOfType(typeof(RCCCarControllerV2))).enabled = false;
        if (GameObject.Find("Engine Sound AudioSource") != null)
        {
            GameObject.Find("Engine Sound AudioSource").GetComponent<AudioSource>().Stop();
        }
        if (GameObject.Find("Skid Sound AudioSource") != null)
        {
            GameObject.Find("Skid Sound AudioSource").GetComponent<AudioSource>().Stop();
        }

        if (GameObject.Find("Gear Shifting AudioSource") != null)
        {
            GameObject.Find("Gear Shifting AudioSource").GetComponent<AudioSource>().Stop();
        }
        if (GameObject.Find("Skid Sound AudioSource") != null)
        {
            GameObject.Find("Skid Sound AudioSource").GetComponent<AudioSource>().Stop();
        }
        GameObject.Find("GAMEOVER").GetComponent<AudioSource>().Stop();
        GameObject.Find("BG").GetComponent<AudioSource>().Stop();
		GameObject.Find ("GAMECOMPLETE").GetComponent<AudioSource>().Play();
		
        ((RCCCarControllerV2)FindObjectOfType(typeof(RCCCarControllerV2))).EngineSoundOff();
	if(((RCCCarControllerV2)FindObjectOfType(typeof(RCCCarControllerV2))).transform.FindChild("All Audio Sources")!=null){
	((RCCCarControllerV2)FindObjectOfType(typeof(RCCCarControllerV2))).transform.FindChild("All Audio Sources").gameObject.SetActive(false);}
        Debug.Log("Enter in Level" + Preferences.Instance.LevelUnlock);


        // Level 6 is the last level, so its dialog offers no next level.
        if (Preferences.Instance.Level == 6)
        {
            nxtBtn.SetActive(false);
        }
        int lvlUnlock = Preferences.Instance.LevelUnlock;
        // Unlocks a level only when the newest unlocked one is finished. Example: level 3 with
        // LevelUnlock 3 raises it to 4, replaying level 2 with LevelUnlock 4 changes nothing, and
        // level 6 never raises it.
        if (Preferences.Instance.Level == lvlUnlock && Preferences.Instance.Level < 6)
        {
            Preferences.Instance.LevelUnlock++;
        }

        ConsoliAds.Instance.ShowBanner(ConsoliAds.BannerPosition.Bottom);
        ConsoliAds.Instance.ShowInterstitial(ConsoliAds.InterstitialMoment.ExitScreen);
            
                     
         
        LevelCompleteDial.SetActive(true);
       
		
        Time.timeScale = 0;
      
		
	}
    /// <summary>
    /// Follows the same sequence as OnLevelComplete, but shows LevelCompleteDial6 and leaves nxtBtn
    /// as it is.
    /// </summary>
    public void OnlevelCompletelevel6()
    {
        ((RCCCarControllerV2)FindObjectOfType(typeof(RCCCarControllerV2))).enabled = false;
        if (GameObject.Find("Engine Sound AudioSource") != null)
        {
            GameObject.Find("Engine Sound AudioSource").GetComponent<AudioSource>().Stop();
        }
        if (GameObject.Find("Skid Sound AudioSource") != null)
        {
            GameObject.Find("Skid Sound AudioSource").GetComponent<AudioSource>().Stop();
        }

        if (GameObject.Find("Gear Shifting AudioSource") != null)
        {
            GameObject.Find("Gear Shifting AudioSource").GetComponent<AudioSource>().Stop();
        }
        if (GameObject.Find("Skid Sound AudioSource") != null)
        {
            GameObject.Find("Skid Sound AudioSource").GetComponent<AudioSource>().Stop();
        }
        GameObject.Find("GAMEOVER").GetComponent<AudioSource>().Stop();
        GameObject.Find("BG").GetComponent<AudioSource>().Stop();
        GameObject.Find("GAMECOMPLETE").GetComponent<AudioSource>().Play();

        ((RCCCarControllerV2)FindObjectOfType(typeof(RCCCarControllerV2))).EngineSoundOff();
        if (((RCCCarControllerV2)FindObjectOfType(typeof(RCCCarControllerV2))).transform.FindChild("All Audio Sources") != null)
        {
            ((RCCCarControllerV2)FindObjectOfType(typeof(RCCCarControllerV2))).transform.FindChild("All Audio Sources").gameObject.SetActive(false);
        }


       
        int lvlUnlock = Preferences.Instance.LevelUnlock;
        if (Preferences.Instance.Level == lvlUnlock && Preferences.Instance.Level < 6)
        {
            Preferences.Instance.LevelUnlock++;
        }

        ConsoliAds.Instance.ShowBanner(ConsoliAds.BannerPosition.Bottom);
        ConsoliAds.Instance.ShowInterstitial(ConsoliAds.InterstitialMoment.ExitScreen);



        LevelCompleteDial6.SetActive(true);


        Time.timeScale = 0;


    }
    

    /// <summary>
    /// Reverses OnGamePause by restoring timeScale, stopping the pause and end sounds, and
    /// restarting music and car audio.
    /// </summary>
    public void OnGameResume()
	{
        Time.timeScale = 1;
            GameObject.Find("GAMEOVER").GetComponent<AudioSource>().Stop();
            GameObject.Find("GAMEPAUSE").GetComponent<AudioSource>().Stop();
            GameObject.Find("BG").GetComponent<AudioSource>().Play();
        GameObject.Find("GAMECOMPLETE").GetComponent<AudioSource>().Stop();
        ((RCCCarControllerV2)FindObjectOfType(typeof(RCCCarControllerV2))).EngineSoundOn(); 
        if (((RCCCarControllerV2)FindObjectOfType(typeof(RCCCarControllerV2))).transform.FindChild("All Audio Sources") != null)
        {
            ((RCCCarControllerV2)FindObjectOfType(typeof(RCCCarControllerV2))).transform.FindChild("All Audio Sources").gameObject.SetActive(true);
        }
         Debug.Log("On Game Resume Called !");
            Preferences.Instance.Reward = false;
            // Cancels every coroutine on this component, including a pending over,
            // LateLevelComplete or polestop.
            StopAllCoroutines();
        
            pausedDial.SetActive(false);
        ConsoliAds.Instance.HideBanner();
            
        
        
      
		
	}

	/// <summary>
	/// Reloading runs Start again, which resets the countdown from levelTime and sets timeScale to
	/// 1.
	/// </summary>
	public void OnGameReplay()
	{
        loading.SetActive(true);
		Application.LoadLevel (Application.loadedLevel);
	}

	/// <summary>
	/// Level is raised before the reload, so the same scene starts again with the next level number
	/// in Preferences.Instance.
	/// </summary>
	public void OnNextLevel()
	{
        loading.SetActive(true);
		Preferences.Instance.Level ++;
		Application.LoadLevel (Application.loadedLevel);
	}
	/// <summary>
	/// Loads the scene at build index 1.
	/// </summary>
	public void MainMenu()
	{
        loading.SetActive(true);
		Application.LoadLevel (1);
	}

	IEnumerator OnLateGamePause(int t, int sequence)
	
	{
		yield return new WaitForSeconds(t);
		ConsoliAds.Instance.ShowBanner(ConsoliAds.BannerPosition.Bottom);
		// The int is cast straight to InterstitialMoment, so sequence must match one of that
		// enum's values.
		ConsoliAds.Instance.ShowInterstitial((ConsoliAds.InterstitialMoment)sequence);
		Debug.Log("AD's");
	}
	/// <summary>
	/// Starts the pole animation and sound, lets polestop end the sound after 1.5 seconds, and
	/// hides the button so it is not pressed again.
	/// </summary>
	public void Poleanim()
	{
	poleanim.GetComponent<Animator>().enabled=true;
	GameObject.Find("POLE").GetComponent<AudioSource>().Play();
	StartCoroutine(polestop());
	polebtn.SetActive(false);
	}
	IEnumerator polestop()
	{
	yield return new WaitForSeconds(1.5f);
	GameObject.Find("POLE").GetComponent<AudioSource>().Stop();
	}
	/// <summary>
	/// IsOpen and IsClose are always set opposite to each other, and each door button hides itself
	/// after it is used.
	/// </summary>
	public void DoorOpen()
	{
	TruckDoor.GetComponent<Animator>().SetBool("IsOpen",true);
	TruckDoor.GetComponent<Animator>().SetBool("IsClose",false);
	TruckDoor.GetComponent<Animator>().enabled=true;
	truckdooropen.SetActive(false);
	}
	public void DoorClose()
	{
	TruckDoor.GetComponent<Animator>().SetBool("IsClose",true);
	TruckDoor.GetComponent<Animator>().SetBool("IsOpen",false);
	TruckDoor.GetComponent<Animator>().enabled=true;
	truckdoorclose.SetActive(false);
	}
	

}
