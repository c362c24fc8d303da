/*
 * Trigger zone that acts once the player's car stops inside it. It hides the minimap line and map,
 * disables the bus controller, hides the first five rcc and tut objects, and shows the back door
 * button.
 */
using UnityEngine;
using System.Collections;

public class Level1 : MonoBehaviour
{
	public GameObject backdoorbtn;
	public GameObject[] rcc;
	public GameObject[] tut;
    
	public GameObject map;
	bool flag;
	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}
    
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
			// A speed below 0.1 counts as stopped. Deactivating this zone afterwards means the
			// handover runs only once.
			if (((RCCCarControllerV2)FindObjectOfType(typeof(RCCCarControllerV2))).gameObject.GetComponent<Rigidbody>().velocity.magnitude < 0.1f) {
				
			GameObject.Find ("line").GetComponent<bl_MiniMapItem> ().HideItem ();
            GameObject.Find("Bus").GetComponent<RCCCarControllerV2>().enabled = false;
            map.SetActive(false);
            for (int i = 0; i < 5; i++)
            {
                rcc[i].SetActive(false);

            }
			for (int i = 0; i < 5; i++)
			{
				tut[i].SetActive(false);

			}
			backdoorbtn.SetActive(true);



            gameObject.SetActive(false);
        }
		}
    }

    IEnumerator LvlLogic()
    {
        yield return new WaitForSeconds(0f);
       
    }
}
