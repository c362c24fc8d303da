/*
 * Runs a cutscene when this object's trigger touches a Terrain-tagged collider, using
 * Preferences.Instance.Level to pick what happens. Start turns on the one collision object that
 * matches the level. OnTriggerEnter then switches off the RCCCarCamera, shows an animated camera
 * and a blink object, and starts two coroutines. One coroutine enables the cage door's Animator
 * after a short wait. The other opens a dialogue panel, hides the Controller objects and sets
 * Time.timeScale to 0. Play resumes only when a Dialogues skip method sets timeScale back to 1.
 */
using UnityEngine;
using System.Collections;

public class DoorCollisionTerrain : MonoBehaviour
{

	/// <summary>
	/// Per-level animated cameras and cage doors, switched on by OnTriggerEnter and the Camlvl
	/// coroutines.
	/// </summary>
	public GameObject animcam;
	public GameObject animcam3;
	public GameObject animcam4;
	public GameObject animcam5;
	public GameObject animcam6;

	public GameObject cagedoor;
	public GameObject cagedoor3;
	public GameObject cagedoor4;
	public GameObject cagedoor5;
	public GameObject cagedoor6;

	/// <summary>
	/// Start activates one of these per level. Levels 1 and 3 share carcolllvl1, and level 2 uses
	/// deerlvl2.
	/// </summary>
	public GameObject carcolllvl1;
	public GameObject deerlvl2;
	public GameObject blink;
	public GameObject blink3;
	public GameObject blink4;
	public GameObject blink5;
	public GameObject blink6;
	public GameObject carcolllvl4;
	public GameObject carcolllvl5;
	public GameObject carcolllvl6;

	public GameObject dialgouelvl1;
	public GameObject dialgouelvl2;
	public GameObject dialgouelvl3;
	public GameObject dialoguelvl4;
	public GameObject dialoguelvl5;
	public GameObject dialoguelvl6;

	/// <summary>
	/// Needs at least seven entries, because the dialogue coroutines index elements 0 through 6.
	/// </summary>
	public GameObject[] Controller;

	public GameObject groundcoll;
	/// <summary>
	/// Set to true only for levels 1 and 2 in OnTriggerEnter, and never set back to false here.
	/// </summary>
	public bool isDoorOpen = false;

	/// <summary>
	/// For any level outside 1 to 6, every block is skipped, so all five objects keep the active
	/// state set in the scene.
	/// </summary>
	void Start(){

		if (Preferences.Instance.Level == 1) {
			carcolllvl1.SetActive (true);
			deerlvl2.SetActive (false);
			carcolllvl4.SetActive (false);
			carcolllvl5.SetActive (false);
			carcolllvl6.SetActive (false);
		}

		if (Preferences.Instance.Level == 2) {
			carcolllvl1.SetActive (false);
			deerlvl2.SetActive (true);
			carcolllvl4.SetActive (false);
			carcolllvl5.SetActive (false);
			carcolllvl6.SetActive (false);
		}

		if (Preferences.Instance.Level == 3) {
			carcolllvl1.SetActive (true);
			deerlvl2.SetActive (false);
			carcolllvl4.SetActive (false);
			carcolllvl5.SetActive (false);
			carcolllvl6.SetActive (false);
		}

		if (Preferences.Instance.Level == 4) {
			carcolllvl1.SetActive (false);
			deerlvl2.SetActive (false);
			carcolllvl4.SetActive (true);
			carcolllvl5.SetActive (false);
			carcolllvl6.SetActive (false);
		}

		if (Preferences.Instance.Level == 5) {
			carcolllvl1.SetActive (false);
			deerlvl2.SetActive (false);
			carcolllvl4.SetActive (false);
			carcolllvl5.SetActive (true);
			carcolllvl6.SetActive (false);
		}

		if (Preferences.Instance.Level == 6) {
			carcolllvl1.SetActive (false);
			deerlvl2.SetActive (false);
			carcolllvl4.SetActive (false);
			carcolllvl5.SetActive (false);
			carcolllvl6.SetActive (true);
		}
	}

	/// <summary>
	/// Empty, so all the behaviour runs from Start, OnTriggerEnter and the coroutines.
	/// </summary>
	void Update ()
	{

	}

	/// <summary>
	/// WaitForSeconds counts scaled time, so this wait stalls if timeScale is already 0.
	/// </summary>
	IEnumerator Camlvl1()
	{

		yield return new WaitForSeconds (2.5f);
		cagedoor.GetComponent<Animator> ().enabled = true;


	}

	IEnumerator Camlvl3()
	{
		yield return new WaitForSeconds (2.5f);
		cagedoor3.GetComponent<Animator> ().enabled = true;
	}

	IEnumerator Camlvl4()
	{
		yield return new WaitForSeconds (2.5f);
		cagedoor4.GetComponent<Animator> ().enabled = true;
	}

	IEnumerator Camlvl5()
	{
		yield return new WaitForSeconds (2.5f);
		cagedoor5.GetComponent<Animator> ().enabled = true;
	}

	/// <summary>
	/// Level 6 opens its door after 1 second, sooner than the 2.5 seconds used for the other
	/// levels.
	/// </summary>
	IEnumerator Camlvl6()
	{
		yield return new WaitForSeconds (1f);
		cagedoor6.GetComponent<Animator> ().enabled = true;
	}

	/// <summary>
	/// Waits 3 seconds, so in level 1 the door Animator is enabled 0.5 seconds before this pause.
	/// Once timeScale is 0, an Animator in its default update mode stops advancing, which freezes
	/// the door until a skip method resumes time.
	/// </summary>
	IEnumerator Dialogue1()
	{

		yield return new WaitForSeconds (3f);
		dialgouelvl1.SetActive (true);
		Time.timeScale = 0;
	}

	/// <summary>
	/// Level 2 waits only 0.2 seconds and has no camera or door step, so the dialogue opens almost
	/// at once.
	/// </summary>
	IEnumerator Dialogue2()
	{

		yield return new WaitForSeconds (0.2f);
		dialgouelvl2.SetActive (true);
		for(int i = 0; i <7; i++){
			Controller [i].SetActive (false);
		}
		Time.timeScale = 0;
	}

	IEnumerator Dialogue3()
	{

		yield return new WaitForSeconds (3f);
		dialgouelvl3.SetActive (true);
		for(int i = 0; i <7; i++){
			Controller [i].SetActive (false);
		}
		Time.timeScale = 0;
	}

	IEnumerator Dialogue4()
	{

		yield return new WaitForSeconds (3f);
		dialoguelvl4.SetActive (true);
		for(int i = 0; i <7; i++){
			Controller [i].SetActive (false);
		}
		Time.timeScale = 0;
	}

	IEnumerator Dialogue5()
	{
		yield return new WaitForSeconds (3f);
		dialoguelvl5.SetActive (true);
		for(int i = 0; i <7; i++){
			Controller [i].SetActive (false);
		}
		Time.timeScale = 0;
	}


	IEnumerator Dialogue6()
	{
		yield return new WaitForSeconds (3f);
		dialoguelvl6.SetActive (true);
		for(int i = 0; i <7; i++){
			Controller [i].SetActive (false);
		}
		Time.timeScale = 0;
	}

	/// <summary>
	/// Every entry by a Terrain-tagged collider starts new coroutines, so a second entry in the
	/// same level pauses the game and opens the dialogue again.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{

		if (Preferences.Instance.Level == 1 && other.gameObject.tag == "Terrain") {
			isDoorOpen = true;
			groundcoll.SetActive (false);
			// GameObject.Find looks up the camera by name. If no object has that name, Find
			// returns null and GetComponent throws.
			GameObject.Find ("RCCDemoSceneMainCamera").GetComponent<RCCCarCamera> ().enabled = false;
			animcam.SetActive (true);
			StartCoroutine (Camlvl1 ());
			StartCoroutine (Dialogue1 ());
		}

		if (Preferences.Instance.Level == 2 && other.gameObject.tag == "Terrain") {
			StartCoroutine (Dialogue2 ());
			isDoorOpen = true;
			blink.SetActive (true);
		}

		// The two StartCoroutine calls can go in either order, because the waits (2.5 seconds for
		// the door, 3 seconds for the dialogue) decide which finishes first.
		if (Preferences.Instance.Level == 3 && other.gameObject.tag == "Terrain") {
			GameObject.Find ("RCCDemoSceneMainCamera").GetComponent<RCCCarCamera> ().enabled = false;
			animcam3.SetActive (true);
			blink3.SetActive (true);
			StartCoroutine (Dialogue3 ());
			StartCoroutine (Camlvl3 ());
		}

		if (Preferences.Instance.Level == 4 && other.gameObject.tag == "Terrain") {
			GameObject.Find ("RCCDemoSceneMainCamera").GetComponent<RCCCarCamera> ().enabled = false;
			animcam4.SetActive (true);
			blink4.SetActive (true);
			StartCoroutine (Camlvl4 ());
			StartCoroutine (Dialogue4 ());
		}

		if (Preferences.Instance.Level == 5 && other.gameObject.tag == "Terrain") {
			GameObject.Find ("RCCDemoSceneMainCamera").GetComponent<RCCCarCamera> ().enabled = false;
			animcam5.SetActive (true);
			blink5.SetActive (true);
			StartCoroutine (Camlvl5 ());
			StartCoroutine (Dialogue5 ());
		}

		if (Preferences.Instance.Level == 6 && other.gameObject.tag == "Terrain") {
			GameObject.Find ("RCCDemoSceneMainCamera").GetComponent<RCCCarCamera> ().enabled = false;
			animcam6.SetActive (true);
			blink6.SetActive (true);
			StartCoroutine (Camlvl6 ());
			StartCoroutine (Dialogue6 ());
		}
	}
}
