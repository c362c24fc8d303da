/*
 * Shared by levels 5 and 6. Start picks which description to show and pause on from the saved
 * level. A stop below 0.7 speed inside this trigger hides the route marker, returns the five rcc
 * objects by +1000 on x and shows backdoorbtn.
 */
using UnityEngine;
using System.Collections;

public class Level5 : MonoBehaviour {

	public GameObject backdoorbtn;	public GameObject[] rcc;
	public GameObject leveldesc; public GameObject leveldesc6;
	public GameObject[] Controller;

	IEnumerator desc()
	{
		yield return new WaitForSeconds(0.2f);
		leveldesc.SetActive (true);
		for (int i = 0; i < 7; i++) {Controller [i].SetActive (false);}
		Time.timeScale = 0;
	}
	IEnumerator desc6()
	{
		yield return new WaitForSeconds(0.2f);
		leveldesc6.SetActive (true);
		for (int i = 0; i < 7; i++) {Controller [i].SetActive (false);}
		Time.timeScale = 0;
	}
	// Use this for initialization
	void Start () {
		if(Preferences.Instance.Level == 5){
			StartCoroutine (desc ());
		}
		// Levels other than 5 or 6 show no description and leave time running.
		if(Preferences.Instance.Level == 6){
			StartCoroutine (desc6 ());
		}
	}
	
	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			if (FindObjectOfType<RCCCarControllerV2> ().gameObject.GetComponent<Rigidbody> ().velocity.magnitude < 0.7f) {
				GameObject.Find ("line").GetComponent<bl_MiniMapItem> ().HideItem ();
				for (int i = 0; i < 5; i++) {
					rcc [i].transform.localPosition += new Vector3 (1000, 0f, 0f);
					rcc [i].SendMessage ("MyUpMethod", SendMessageOptions.DontRequireReceiver);
				}
				backdoorbtn.SetActive (true);
				// Switching this object off stops OnTriggerStay, so the handover happens a single
				// time.
				this.gameObject.SetActive (false);
			}
		}
	}
	IEnumerator LvlLogic()
	{
		for (int i = 0; i < 5; i++) {rcc [i].SetActive (false);}
		backdoorbtn.SetActive (true);
		yield return new WaitForSeconds (1f);
	}
}
