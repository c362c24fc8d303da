/*
 * Hands control to the animal clicked first. Other Animals-tagged objects holding a
 * CharacterController lose it and turn kinematic. This object gets a CharacterController from the
 * inspector's radius, height and center, plus AnimalControl and a Rigidbody. animcam is hidden,
 * the joystick image and AnimalControl.joyStick are switched on, CameraFollow takes over the main
 * camera, and GameManager.selectedAnimal is set. One second later dialog3 opens and time pauses.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
public class TapAnimal3 : MonoBehaviour
{
    public float radius;
	public float height;
	public Vector3 center;
	public GameObject animcam;public GameObject joystick;
	public GameObject[] Controller;

	bool flag = false;
	public GameObject dialog3;
	void OnMouseDown()
	{
		
		if (flag == false) {
			flag = true;
			print ("selectedAnimal:" + this.gameObject.name);

			foreach (GameObject o in GameObject.FindGameObjectsWithTag("Animals")) {
				if (o != this.gameObject) {
					// Unlike the other animals' handling in TapAnimal2, no BoxCollider is added
					// here after the CharacterController is removed.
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
			// Setting first and then OR-ing leaves both Y position and Z rotation frozen.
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
			// Started last, so the dialogue appears after the camera and controls have already
			// switched to the animal.
			StartCoroutine (Dialogue3 ());
		}
	}
	IEnumerator Dialogue3()
	{
		yield return new WaitForSeconds (1f);
		dialog3.SetActive (true);
		// Controller needs at least seven entries.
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
