using UnityEngine;
using System.Collections;

public class AnimalCollision3 : MonoBehaviour {
	bool flag;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator wait()
	{
		yield return new WaitForSeconds (1f);
		GameObject.Find ("GameLogic").SendMessage ("OnLevelComplete", 0, SendMessageOptions.DontRequireReceiver);
	}
	/// <summary>
	/// Completion is reported once, one second after the car first stands still (under 0.7) in a
	/// Finish-tagged trigger.
	/// </summary>
	void OnTriggerStay (Collider other)
	{
		if (other.gameObject.tag == "Finish") {
			if (FindObjectOfType<RCCCarControllerV2> ().gameObject.GetComponent<Rigidbody> ().velocity.magnitude < 0.7f && !flag) {
				flag = true;
				StartCoroutine (wait ());
			}
		}
	}
}
