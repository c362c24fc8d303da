/*
 * Turns the first-clicked animal into the controlled one. Any other Animals-tagged object with a
 * CharacterController loses it and its Rigidbody becomes kinematic without gravity. This object
 * receives a CharacterController shaped by radius, height and center, AnimalControl and a
 * constrained Rigidbody. animcam is hidden, the joystick is shown, the main camera follows the
 * animal, and GameManager stores it. After one second dialogue4 opens and time stops.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
public class TapAnimal4 : MonoBehaviour
{
    public float radius;
	public float height;
	public Vector3 center;
	public GameObject animcam;public GameObject joystick;
	public GameObject dialogue4;
	public GameObject[] Controller;

	bool flag = false;
	void OnMouseDown()
	{
		
		if (flag == false) {
			flag = true;
			print ("selectedAnimal:" + this.gameObject.name);

			foreach (GameObject o in GameObject.FindGameObjectsWithTag("Animals")) {
				if (o != this.gameObject) {
					// Only animals already holding a CharacterController, meaning an earlier
					// selection, are changed; untouched ones are skipped.
					if (o.GetComponent<CharacterController> ()) {
						o.GetComponent<Rigidbody> ().useGravity = false;
						o.GetComponent<Rigidbody> ().isKinematic = true;
						Destroy (o.GetComponent<CharacterController> ());
					}
				}
			}
			GameObject cc = this.gameObject;
			cc.AddComponent<CharacterController> ();
			cc.GetComponent<CharacterController> ().radius = radius;
			cc.GetComponent<CharacterController> ().height = height;
			cc.GetComponent<CharacterController> ().center = center;
			cc.AddComponent<AnimalControl> ().enabled = true;
			cc.AddComponent<Rigidbody> ();
			cc.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePositionY;
			// Y position and Z rotation end up frozen together, because the OR keeps the earlier
			// flag.
			cc.GetComponent<Rigidbody> ().constraints |= RigidbodyConstraints.FreezeRotationZ;
			Destroy (this.gameObject.GetComponent<BoxCollider> ());
			animcam.SetActive (false);
			joystic ();
			GameObject.Find ("RCCDemoSceneMainCamera").GetComponent<RCCCarCamera> ().enabled = false;
			GameObject.Find ("RCCDemoSceneMainCamera").GetComponent<CameraFollow> ().playerCar = cc.gameObject.transform;
			GameObject.Find ("RCCDemoSceneMainCamera").GetComponent<CameraFollow> ().enabled = true;
			GameManager.Instance.selectedAnimal = cc;

			if (ActionDownEvent != null)
			{
				ActionDownEvent();
			}
			// The one-second wait runs in scaled time before the pause is applied, so it completes
			// normally.
			StartCoroutine (Dialogue4 ());
		}
	}
	IEnumerator Dialogue4()
	{
		yield return new WaitForSeconds (1f);
		dialogue4.SetActive (true);
		for (int i = 0; i < 7; i++) {Controller [i].SetActive (false);}
		Time.timeScale = 0;
	}

	void joystic()
	{
		this.joystick.transform.GetChild (0).gameObject.GetComponent<Image> ().enabled = true;
		AnimalControl.joyStick = true;
	}
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
}
