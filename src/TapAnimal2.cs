/*
 * Makes a tapped animal the player-driven one. The first click on its collider strips
 * CharacterController from any other Animals-tagged object that has one. It then gives this object
 * a CharacterController sized from the inspector, AnimalControl and a Rigidbody. The joystick
 * image and AnimalControl.joyStick are switched on, the main camera follows the animal through
 * CameraFollow, and GameManager records it as selectedAnimal.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
public class TapAnimal2 : MonoBehaviour
{
    public float radius;
	public float height;
	public Vector3 center;
	public GameObject joystick;

	bool flag = false;
    void OnMouseDown()
    {
		
		if (flag == false) {
			flag = true;
			print ("selectedAnimal:" + this.gameObject.name);
			foreach (GameObject o in GameObject.FindGameObjectsWithTag("Animals")) {
				if (o != this.gameObject) {
					if (o.GetComponent<CharacterController> ()) {
						// Other animals get a BoxCollider if they lack one, so they still have a
						// collider once their CharacterController is gone.
						if (!o.GetComponent<BoxCollider> ()) {
							o.AddComponent<BoxCollider> ();
						}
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
			// The |= keeps FreezePositionY from the previous line, so both constraints apply.
			cc.GetComponent<Rigidbody> ().constraints |= RigidbodyConstraints.FreezeRotationZ;
			Destroy (this.gameObject.GetComponent<BoxCollider> ());
			joystic ();
			GameObject.Find ("RCCDemoSceneMainCamera").GetComponent<RCCCarCamera> ().enabled = false;
			GameObject.Find ("RCCDemoSceneMainCamera").GetComponent<CameraFollow> ().playerCar = cc.gameObject.transform;
			GameObject.Find ("RCCDemoSceneMainCamera").GetComponent<CameraFollow> ().enabled = true;
			GameManager.Instance.selectedAnimal = cc;
			
			if (ActionDownEvent != null)
			{
				ActionDownEvent();
			}
		}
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
