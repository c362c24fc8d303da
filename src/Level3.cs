/*
 * Level 3's finish point. Start shows the level description and pauses time when the saved level
 * is 3. Once the player car rests in this trigger at under 0.7 speed, the route marker is hidden,
 * the five rcc objects return by +1000 on x and backdoorbtn appears.
 */
using UnityEngine;
using System.Collections;

public class Level3 : MonoBehaviour {

	public GameObject backdoorbtn;	public GameObject[] rcc;public GameObject gasButton;
	public GameObject leveldes3;
	public GameObject[] Controller;

	IEnumerator desc()
	{
		yield return new WaitForSeconds (0.3f);
		leveldes3.SetActive (true);
		for (int i = 0; i < 7; i++) {Controller [i].SetActive(false);}
		Time.timeScale = 0;
	}
	// Use this for initialization
	void Start () {
		if(Preferences.Instance.Level == 3){
			StartCoroutine (desc ());
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			if (FindObjectOfType<RCCCarControllerV2> ().gameObject.GetComponent<Rigidbody> ().velocity.magnitude < 0.7f) {
				GameObject.Find ("line").GetComponent<bl_MiniMapItem> ().HideItem ();
				for (int i = 0; i < 5; i++) {
					rcc [i].transform.localPosition += new Vector3 (1000, 0f, 0f);
					// DontRequireReceiver lets an rcc object with no MyUpMethod receiver pass
					// without error.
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
