/*
 * Loads an animal onto the bus. When a Janwar-tagged collider enters this trigger, the animal's
 * parent body stops simulating, is parented to Chassis, and control passes back to the Bus. This
 * reverses what the TapAnimal scripts set on selection: CameraFollow is swapped back to
 * RCCCarCamera and AnimalControl.joyStick is cleared.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class AnimalCollision5 : MonoBehaviour {

	public GameObject NextTarget;	public GameObject Target;
	public GameObject backdoorbtn;	public GameObject[] rcc;
	public GameObject joystick;	public GameObject carcollider;
	public GameObject dialogue5aa;
	bool isDialoguePopedup = false;
	public GameObject[] Controller;
	bool isFirstTime = true;
	/// <summary>
	/// WaitForSeconds counts scaled time. Dialogue sets Time.timeScale to 0 at 0.5 s, so the 0.6 s
	/// wait here resumes only after time scale is raised again.
	/// </summary>
	IEnumerator joystic()
	{
		yield return new WaitForSeconds (0.6f);
		this.joystick.transform.GetChild (0).gameObject.GetComponent<Image> ().enabled = false;
		AnimalControl.joyStick = false;
		yield return new WaitForSeconds (2f);
		Target.SetActive (false);
		carcollider.SetActive (false);
	}
	IEnumerator Dialogue()
	{
		yield return new WaitForSeconds (0.5f);
		dialogue5aa.SetActive (true);
		for (int i = 0; i < 7; i++) {Controller [i].SetActive (false);}
		Time.timeScale = 0;
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Janwar") {
			// The tagged collider is a child, and its parent carries the Rigidbody and Animation.
			// Made kinematic and gravity-free, that body simply follows Chassis once it is
			// reparented below.
			other.gameObject.transform.parent.gameObject.GetComponent<Rigidbody> ().isKinematic = true;
			other.gameObject.transform.parent.gameObject.GetComponent<Rigidbody> ().useGravity = false;
			if (NextTarget != null) {
				GameManager.Instance.isPlayable = true;


				GameObject.Find ("Bus").GetComponent<RCCCarControllerV2> ().enabled = true;

				other.gameObject.transform.parent.gameObject.transform.parent = GameObject.Find ("Chassis").transform;
				GameObject.Find ("RCCDemoSceneMainCamera").GetComponent<CameraFollow> ().enabled = false;
				GameObject.Find ("RCCDemoSceneMainCamera").GetComponent<RCCCarCamera> ().enabled = true;
				other.gameObject.transform.parent.gameObject.GetComponent<Animation> ().Stop ();
				if (isDialoguePopedup == false) {
					StartCoroutine (Dialogue());
					isDialoguePopedup = true;
				}
				backdoorbtn.SetActive (true);
				if (isFirstTime) {
					for (int i = 0; i < 5; i++) {
						// Shifts the five rcc objects 1000 units down x a single time; the Level
						// scripts' trigger adds the same 1000 back.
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
