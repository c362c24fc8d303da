/*
 * Puts the tapped animal on the bus when a Janwar-tagged collider enters this trigger. The
 * animal's parent body turns kinematic, loses gravity, stops its animation and is parented under
 * Chassis. The Bus controller and RCCCarCamera come back on, and CameraFollow goes off. A short
 * dialogue pause runs alongside a coroutine that hides the joystick, then Target and carcollider.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class AnimalCollison4 : MonoBehaviour {

	public GameObject NextTarget;	public GameObject Target;
	public GameObject backdoorbtn;	public GameObject[] rcc;
	public GameObject joystick;	public GameObject carcollider;	public GameObject carcoll3;
	public GameObject dialogulvl4aa;
	public GameObject[] Controller;
	bool isDialoguePopedup = false;
	bool isFirstTime = true;

	IEnumerator dialogue()
	{
		// The wait is only 0.1 s before the pause, so the joystic coroutine's 0.6 s wait, counted
		// in scaled time, stalls until Time.timeScale is raised again.
		yield return new WaitForSeconds(0.1f);
		dialogulvl4aa.SetActive (true);
		for (int i = 0; i < 7; i++) {Controller [i].SetActive (false);}
		Time.timeScale = 0;
	}

	// Update is called once per frame
	void Update () {
	}
	IEnumerator joystic()
	{
		yield return new WaitForSeconds (0.6f);
		this.joystick.transform.GetChild (0).gameObject.GetComponent<Image> ().enabled = false;
		AnimalControl.joyStick = false;
		yield return new WaitForSeconds (2f);
		Target.SetActive (false);
		carcollider.SetActive (false);
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Janwar") {
			other.gameObject.transform.parent.gameObject.GetComponent<Rigidbody> ().isKinematic = true;
			other.gameObject.transform.parent.gameObject.GetComponent<Rigidbody> ().useGravity = false;
			// With no NextTarget set, the animal is only frozen in place: there is no control
			// handover, dialogue or camera switch.
			if (NextTarget != null) {
				GameManager.Instance.isPlayable = true;

				GameObject.Find ("Bus").GetComponent<RCCCarControllerV2> ().enabled = true;

				other.gameObject.transform.parent.gameObject.transform.parent = GameObject.Find ("Chassis").transform;
				GameObject.Find ("RCCDemoSceneMainCamera").GetComponent<CameraFollow> ().enabled = false;
				GameObject.Find ("RCCDemoSceneMainCamera").GetComponent<RCCCarCamera> ().enabled = true;
				other.gameObject.transform.parent.gameObject.GetComponent<Animation> ().Stop ();
				if (isDialoguePopedup == false) {
					StartCoroutine (dialogue ());
					isDialoguePopedup = true;
				}
				backdoorbtn.SetActive (true);
				// isFirstTime stops the five rcc objects from being moved more than once by 1000;
				// the Level scripts shift them back by +1000.
				if (isFirstTime) {
					for (int i = 0; i < 5; i++) {
						rcc [i].transform.localPosition -= new Vector3 (1000, 0f, 0f);
					}
					isFirstTime = false;
				}
				NextTarget.SetActive (true);
				StartCoroutine (joystic());

			}
		}
	}
}
