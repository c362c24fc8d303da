/*
 * Selects the clicked animal for driving. On the first click, other Animals-tagged objects with a
 * CharacterController have it destroyed and their Rigidbody set kinematic and gravity-free. This
 * object gains a CharacterController from the inspector values, AnimalControl and a Rigidbody
 * frozen on Y position and Z rotation. animcam is switched off, joystick input is enabled,
 * CameraFollow targets the animal, and GameManager.selectedAnimal is assigned. dialogue5 then
 * appears after a second and pauses time.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
public class TapAnimal5 : MonoBehaviour
{
    public float radius;
	public float height;
	public Vector3 center;
	public GameObject animcam;public GameObject joystick;
	public GameObject dialogue5;
	public GameObject[] Controller;

	bool flag = false;
	void OnMouseDown()
	{
		
		if (flag == false) {
			flag = true;
			print ("selectedAnimal:" + this.gameObject.name);

			foreach (GameObject o in GameObject.FindGameObjectsWithTag("Animals")) {
				if (o != this.gameObject) {
					// Only objects still holding a CharacterController are changed; the rest are
					// left as they are.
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
			cc.GetComponent<Rigidbody> ().constraints |= RigidbodyConstraints.FreezeRotationZ;
			// Destroy takes effect at the end of the frame, so the BoxCollider still exists for
			// the rest of this call.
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
			StartCoroutine (Dialogue5 ());
		}
	}
	IEnumerator Dialogue5()
	{
		yield return new WaitForSeconds (1f);
		dialogue5.SetActive (true);
		for (int i = 0; i < 7; i++) {Controller [i].SetActive (false);}
		// Time.timeScale 0 halts scaled-time coroutines and physics until something raises it
		// again.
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
