/*
 * Clicking this object makes it the animal the player steers. The flag limits this to the first
 * click. Every other "Animals"-tagged object with a CharacterController loses it and gets a frozen
 * Rigidbody. This object gains a CharacterController sized from the inspector values,
 * AnimalControl, and a Rigidbody constrained on Y position and Z rotation, and loses its
 * BoxCollider. The camera then follows it through CameraFollow, the joystick image and
 * AnimalControl.joyStick are turned on, and GameManager.Instance.selectedAnimal is set. One second
 * later Dialogue6 shows dialogue6 and pauses the game.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;

public class TapAnimal6 : MonoBehaviour {
    private bool flag;
    public float radius;
	public float height;
	public Vector3 center;
    public GameObject animcam;
    public GameObject joystick;

    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    public GameObject dialogue6;
    public GameObject[] Controller;

    void OnMouseDown()
    {
        if (!flag)
        {
            flag = true;
            print("selectedAnimal:" + gameObject.name);
            foreach (GameObject go in GameObject.FindGameObjectsWithTag("Animals"))
            {
                if (go != gameObject)
                    if (go.GetComponent<CharacterController>() != null)
                    {
                        // Any other tagged object that has a CharacterController must also have a
                        // Rigidbody, since its result is used without a check.
                        go.GetComponent<Rigidbody>().useGravity = false;
                        go.GetComponent<Rigidbody>().isKinematic = true;
                        Destroy(go.GetComponent<CharacterController>());
                    }
            }

            GameObject x =gameObject;
            x.AddComponent<CharacterController>();
            x.GetComponent<CharacterController>().radius = radius;
            x.GetComponent<CharacterController>().height = height;
            x.GetComponent<CharacterController>().center = center;
            x.AddComponent<AnimalControl>().enabled = true;
            x.AddComponent<Rigidbody>();
            x.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
            // The OR keeps the FreezePositionY set by the line above; a plain assignment would
            // replace it.
            x.GetComponent<Rigidbody>().constraints |= RigidbodyConstraints.FreezeRotationZ;
            Destroy(gameObject.GetComponent<BoxCollider>());
            animcam.SetActive(false);
			joystic ();

		    GameObject.Find("RCCDemoSceneMainCamera").GetComponent<RCCCarCamera>().enabled = false;
            GameObject.Find("RCCDemoSceneMainCamera").GetComponent<CameraFollow>().playerCar = x.transform;
            GameObject.Find("RCCDemoSceneMainCamera").GetComponent<CameraFollow>().enabled = true;

            GameManager.Instance.selectedAnimal = x;


			// The event is raised only when at least one handler is subscribed.
			if (ActionDownEvent != null)
				ActionDownEvent();

            StartCoroutine(Dialogue6());
        }
    }

    IEnumerator Dialogue6()
    {
        yield return new WaitForSeconds(1f);
        dialogue6.SetActive(true);
        // Controller needs at least seven entries; indices 0 to 6 are hidden before the pause.
        for(int i=0; i < 7; i++)
        {
            Controller[i].SetActive(false);
        }
        // The pause is applied after the one-second wait has finished, so the wait itself is not
        // stalled by it.
        Time.timeScale = 0;
    }

    private void joystic(){
		joystick.transform.GetChild(0).gameObject.GetComponent<Image>().enabled = true;
		AnimalControl.joyStick = true;
	}
}
