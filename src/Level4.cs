/*
 * Level 4's finish point. Start shows the level description and pauses time when the saved level
 * is 4. A stop below 0.7 speed inside this trigger hides the route marker, moves the five rcc
 * objects +1000 on x, shows backdoorbtn and turns this trigger off.
 */
using UnityEngine;
using System.Collections;

public class Level4 : MonoBehaviour {


	public GameObject backdoorbtn;	public GameObject[] rcc;
	public GameObject leveldesc;
	public GameObject[] Controller;

	IEnumerator desc()
	{
		yield return new WaitForSeconds(0.2f);
		leveldesc.SetActive (true);
		for (int i = 0; i < 7; i++) {Controller [i].SetActive (false);}
		Time.timeScale = 0;
	}
	// Use this for initialization
	void Start () {
		if(Preferences.Instance.Level == 4){
			StartCoroutine (desc ());
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			// Speed is read from the first RCCCarControllerV2 found in the scene, and a magnitude
			// under 0.7 counts as stopped.
			if (FindObjectOfType<RCCCarControllerV2> ().gameObject.GetComponent<Rigidbody> ().velocity.magnitude < 0.7f) {
				GameObject.Find ("line").GetComponent<bl_MiniMapItem> ().HideItem ();
				for (int i = 0; i < 5; i++) {
					rcc [i].transform.localPosition += new Vector3 (1000, 0f, 0f);
					rcc [i].SendMessage ("MyUpMethod", SendMessageOptions.DontRequireReceiver);
				}
				backdoorbtn.SetActive (true);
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
