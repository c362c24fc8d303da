/*
 * Lets the player take control of this animal by clicking it. Any other object tagged "Animals"
 * that has a CharacterController loses it, and gets a BoxCollider if it lacks one and a kinematic,
 * gravity-free rigidbody. This object then gets a CharacterController sized from radius, height
 * and center, an AnimalControl, and a constrained Rigidbody, and it drops its BoxCollider. The
 * follow camera targets it, the joystick turns on, GameManager records it, ActionDownEvent fires,
 * and a dialogue follows after one second.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;


public class tapAnimal : MonoBehaviour
    {
    public float radius;
    public float height;
    public Vector3 center;
    public GameObject animcam;
    public GameObject joystick;
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
    public GameObject dialogue1;
    public GameObject[] Controller;
    bool flag;
  
        void OnMouseDown()
        {
        // flag is never reset, so only the first click on this object selects it.
        if (flag == false) {
			flag = true;
            print("selectedAnimal:" + gameObject.name);
            // remove carcontroller which might be attach to other object before

                GameObject[] animals = GameObject.FindGameObjectsWithTag("Animals");
                foreach (GameObject animal in animals)
                {
                    if (animal != gameObject && animal.GetComponent<CharacterController>() != null)
                    {
                        if (animal.GetComponent<BoxCollider>() == null)
                        {
                            animal.AddComponent<BoxCollider>();
                        }
                        animal.GetComponent<Rigidbody>().useGravity = false;
                        animal.GetComponent<Rigidbody>().isKinematic = true;
                        Destroy(animal.GetComponent<CharacterController>());
                    }
                }





                GameObject _selected = gameObject;
                _selected.AddComponent<CharacterController>();

                _selected.GetComponent<CharacterController>().radius = this.radius;
                _selected.GetComponent<CharacterController>().height = this.height;
                _selected.GetComponent<CharacterController>().center = this.center;

                _selected.AddComponent<AnimalControl>().enabled = true;
                _selected.AddComponent<Rigidbody>();

                // The constraints are assigned and then OR-ed, so both Y position and Z rotation
                // stay frozen. A second plain assignment would drop the first constraint.
                _selected.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
                _selected.GetComponent<Rigidbody>().constraints |= RigidbodyConstraints.FreezeRotationZ;
                Destroy(gameObject.GetComponent<BoxCollider>());

                animcam.SetActive(false);

                joystic();

            GameObject.Find ("RCCDemoSceneMainCamera").GetComponent<CameraFollow>().playerCar = _selected.transform;


			GameObject.Find("RCCDemoSceneMainCamera").GetComponent<CameraFollow>().enabled = true;

            GameManager.Instance.selectedAnimal= _selected;
                if (ActionDownEvent != null)
                {
                    ActionDownEvent();
                }
                StartCoroutine(dialogue());
            
        }
        }
    IEnumerator dialogue()
    {
        yield return new WaitForSeconds(1f);
        dialogue1.SetActive(true);
        for (int i = 0; i < 7; i++)
        {
            Controller[i].SetActive(false);
        }
        // Zeroing timeScale right after the joystick is enabled holds the newly controlled animal
        // until timeScale is raised again.
        Time.timeScale = 0;
    }

    void joystic()
	{
		joystick.transform.GetChild(0).gameObject.GetComponent<Image>().enabled = true;
		AnimalControl.joyStick = true;
	}
    }
