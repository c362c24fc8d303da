/*
 * Shows or hides the info panel along with the one level object that matches
 * Preferences.Instance.Level, and pauses the game while the panel is shown. information activates
 * the matching object among level1–level6 plus info, then sets Time.timeScale to 0.
 * informationskip deactivates the same pair and restores 1. A Level outside 1–6 changes only info
 * and the time scale.
 */
using UnityEngine;

public class level4starting : MonoBehaviour {

	public GameObject info ;
	public GameObject level1;
	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;
	public GameObject level6;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void information()
	{
		if(Preferences.Instance.Level == 1)
		{
			level1.SetActive(true);
		}
		if(Preferences.Instance.Level == 2)
		{
			level2.SetActive(true);
		}
		if(Preferences.Instance.Level == 3)
		{
			level3.SetActive(true);
		}
		if(Preferences.Instance.Level == 4)
		{
			level4.SetActive(true);
		}
		if(Preferences.Instance.Level == 5)
		{
			level5.SetActive(true);
		}
		if(Preferences.Instance.Level == 6)
		{
			level6.SetActive(true);
		}
		info.SetActive (true);
		// Zero stops scaled time, so deltaTime-driven motion and physics halt until
		// informationskip sets it back to 1.
		Time.timeScale = 0;
	}
	public void informationskip()
	{
		if(Preferences.Instance.Level == 1)
		{
			level1.SetActive(false);
		}
		if(Preferences.Instance.Level == 2)
		{
			level2.SetActive(false);
		}
		if(Preferences.Instance.Level == 3)
		{
			level3.SetActive(false);
		}
		if(Preferences.Instance.Level == 4)
		{
			level4.SetActive(false);
		}
		if(Preferences.Instance.Level == 5)
		{
			level5.SetActive(false);
		}
		if(Preferences.Instance.Level == 6)
		{
			level6.SetActive(false);
		}
		info.SetActive (false);
		Time.timeScale = 1;
	}
}
