/*
 * Handles a collider tagged "Janwar" entering this trigger. On level 1 it asks the object named
 * GameLogic to run its level-complete routine. On level 3, if NextTarget is set, it hands control
 * from the animal to the bus: the animal's rigidbody is frozen, the animal is parented under
 * Chassis, the camera switches to the car camera, and the bus controller is enabled. Two
 * coroutines then finish the handover. One shows a dialogue and freezes time, and the other hides
 * the joystick and disables the target and car collider.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;

public class AnimalCollision : MonoBehaviour
{
    public GameObject dialogue3;
    public GameObject NextTarget;
    public GameObject Target;
	bool flag;
    bool isFirstTime = true;
	public GameObject backdoorbtn;
	
	public GameObject[] rcc;
	public GameObject[] Controller;
	public GameObject joystick;
	public GameObject carcollider;
    bool isDialoguePopedup = false;
    public GameObject coll;

    IEnumerator dialog3()
    {
        yield return new WaitForSeconds(0.5f);
        dialogue3.SetActive(true);
        // Controller must hold at least seven entries, or this loop throws when the coroutine
        // runs.
        for (int i = 0; i < 7; i++)
        {
            Controller[i].SetActive(false);
        }
        // Both coroutines start in the same trigger. This one zeros timeScale after 0.5 seconds,
        // which stalls joystic's scaled waits (0.6 seconds, then 2 seconds) until timeScale is
        // raised again.
        Time.timeScale = 0;
    }
	IEnumerator joystic()
	{

		yield return new WaitForSeconds(0.6f);
		joystick.transform.GetChild(0).gameObject.GetComponent<Image>().enabled = false;
		AnimalControl.joyStick = false;
		yield return new WaitForSeconds(2f);
		Target.SetActive(false);
		carcollider.SetActive(false);
	}
    void Start()
    {

        
    }

    void Update()
    {
        
       
	}

    void OnTriggerEnter(Collider other)
    {
        /* Level 1 */

        if (Preferences.Instance.Level==1 && other.gameObject.tag == "Janwar")
        {

            GameObject.Find("GameLogic").SendMessage("OnLevelComplete", 0, SendMessageOptions.DontRequireReceiver);
        }
        /* Level 3 */

        if (Preferences.Instance.Level == 3 && other.gameObject.tag == "Janwar")
        {

            // The entering collider is a child; its parent carries the Rigidbody. Making that body
            // kinematic lets it ride along with Chassis instead of being simulated.
            other.gameObject.transform.parent.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            other.gameObject.transform.parent.gameObject.GetComponent<Rigidbody>().useGravity = false;

            if (NextTarget != null)
            {
                GameManager.Instance.isPlayable = true;
                GameObject.Find("Bus").GetComponent<RCCCarControllerV2>().enabled = true;
                other.gameObject.transform.parent.gameObject.transform.parent = GameObject.Find("Chassis").transform;

                GameObject.Find("RCCDemoSceneMainCamera").GetComponent<CameraFollow>().enabled = false;
                GameObject.Find("RCCDemoSceneMainCamera").GetComponent<RCCCarCamera>().enabled = true;



                other.gameObject.transform.parent.gameObject.GetComponent<Animation>().Stop();

                
                if (isDialoguePopedup == false)
                {
                    StartCoroutine(dialog3());
                    isDialoguePopedup = true;
                }
                backdoorbtn.SetActive(true);
                
                if (isFirstTime == true)
                {
                    // Moves the first five rcc objects 1000 units down local x, and isFirstTime
                    // keeps the shift from repeating.
                    for (int i = 0; i < 5; i++)
                    {
                        rcc[i].transform.localPosition -= new Vector3(1000f, 0f, 0f);
                    }
                    isFirstTime = false;
                }
                NextTarget.SetActive(true);
				StartCoroutine (joystic ());

            }
        }

    }
}
