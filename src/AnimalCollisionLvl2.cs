using UnityEngine;

public class AnimalCollisionLvl2 : MonoBehaviour {
	public GameObject carcollider;
	// Use this for initialization
	void Start()
	{
		// On level 2 the car collider starts disabled.
		if (Preferences.Instance.Level == 2) {
			carcollider.SetActive (false);
						
				}

	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
    
    void OnTriggerEnter(Collider other)
    {
        // Any "Janwar" object entering completes the level, whatever the level number.
        if (other.gameObject.tag == "Janwar")
        {

            GameObject.Find("GameLogic").SendMessage("OnLevelComplete", 0, SendMessageOptions.DontRequireReceiver);
        }
    }
}
