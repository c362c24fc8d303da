/*
 * Runs level 2's finish point. Start shows the intro dialogue and pauses time when the saved level
 * is 2. Once the player car stays in this trigger at a speed under 0.7, the scene switches from
 * driving to unloading. That step hides the route marker and map, stops the Bus controller,
 * detaches Deer from Chassis, and brings the five rcc objects back by +1000 on x.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Level2 : MonoBehaviour {

	public GameObject backdoorbtn; public GameObject[] rcc; public GameObject Dialog2;
	public GameObject map;
	public GameObject[] Controller;

	 void Start(){
		if(Preferences.Instance.Level == 2){
			StartCoroutine (Dialogue2 ());
			}
	}
	// Update is called once per frame
	void Update () {

	}
	IEnumerator Dialogue2()
	{
		yield return new WaitForSeconds (0.5f);
		Dialog2.SetActive (true);
		for (int i = 0; i < 7; i++) {Controller [i].SetActive (false);}
		Time.timeScale = 0;
	}
	void OnTriggerStay (Collider other)
	{
		if (other.gameObject.tag == "Player") {
			if (FindObjectOfType<RCCCarControllerV2> ().gameObject.GetComponent<Rigidbody> ().velocity.magnitude < 0.7f) {
				GameObject.Find ("line").GetComponent<bl_MiniMapItem> ().HideItem ();
				GameObject.Find ("Bus").GetComponent<RCCCarControllerV2> ().enabled = false;
				if (GameObject.Find ("Chassis") != null && GameObject.Find ("Chassis").transform.FindChild ("Deer")) {
					GameObject.Find ("Chassis").transform.FindChild ("Deer").parent = null;
				}
				map.SetActive (false);
				for (int i = 0; i < 5; i++) {
					rcc [i].transform.localPosition += new Vector3 (1000, 0f, 0f);
					rcc [i].SendMessage ("MyUpMethod", SendMessageOptions.DontRequireReceiver);
				}
				backdoorbtn.SetActive (true);
				// Deactivating this object ends further trigger calls, so the handover runs once.
				this.gameObject.SetActive (false);
			}
		}
	}
	IEnumerator LvlLogic()
	{ 
		map.SetActive (true);
		for (int i = 0; i < 5; i++) {rcc [i].SetActive (false);}
		backdoorbtn.SetActive (true);
		yield return new WaitForSeconds (1f);
	}
}
