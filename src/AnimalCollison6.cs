/*
 * When an object tagged "Janwar" enters this trigger, its parent's Rigidbody is frozen, and if
 * NextTarget is set, control passes back to the bus. The bus's RCCCarControllerV2 is enabled and
 * the animal is parented under "Chassis". The camera switches from CameraFollow to RCCCarCamera,
 * the animal's Animation stops, and backdoorbtn and NextTarget are shown. The joystic coroutine
 * then clears the static AnimalControl.joyStick flag, which TapAnimal6 sets. It also hides the
 * joystick and later deactivates Target and carcollider.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AnimalCollison6 : MonoBehaviour {
    public GameObject NextTarget;
    public GameObject Target;

    public GameObject backdoorbtn;

    public GameObject[] rcc;
    public GameObject joystick;
    public GameObject carcollider;
    private bool isFirstTime = true;

    IEnumerator joystic()
    {
        // WaitForSeconds counts scaled time, so these waits stall while Time.timeScale is 0: the
        // joystick hides after 0.6 seconds and Target and carcollider about 2.6 seconds after the
        // trigger.
        yield return new WaitForSeconds(0.6f);
        joystick.transform.GetChild(0).gameObject.GetComponent<Image>().enabled = false;
        AnimalControl.joyStick = false;
        yield return new WaitForSeconds(2);
        Target.SetActive(false);
        carcollider.SetActive(false);
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Janwar")
        {
			other.gameObject.transform.parent.gameObject.GetComponent<Rigidbody>().isKinematic = true;
			other.gameObject.transform.parent.gameObject.GetComponent<Rigidbody>().useGravity=false;
            if(NextTarget!=null)
            {
                GameManager.Instance.isPlayable = true;
                GameObject.Find("Bus").GetComponent<RCCCarControllerV2>().enabled = true;
                other.gameObject.transform.parent.gameObject.transform.parent = GameObject.Find("Chassis").transform;

                GameObject.Find("RCCDemoSceneMainCamera").GetComponent<CameraFollow>().enabled = false;
                GameObject.Find("RCCDemoSceneMainCamera").GetComponent<RCCCarCamera>().enabled = true;

                other.gameObject.transform.parent.gameObject.GetComponent<Animation>().Stop();
                backdoorbtn.SetActive(true);

                // Only the first trigger on this component moves the first five rcc objects 1000
                // units down local X, and rcc needs at least five entries.
                if (isFirstTime)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        rcc[i].transform.localPosition -= new Vector3(1000, 0, 0);
                    }
                    isFirstTime = false;
                }

                NextTarget.SetActive(true);
                StartCoroutine(joystic());
            }
        }
    }
}
