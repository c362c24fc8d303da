/*
 * On the first click on this animal, shows the dialogue5tap panel and pauses time, calling
 * tapdialogue once per Animals-tagged object in the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
public class TapAnimal5a : MonoBehaviour
{
	public float radius;
	public float height;
	public Vector3 center;
	public GameObject animcam;public GameObject joystick;
	public GameObject dialogue5tap;

	bool flag = false;
	public void tapdialogue()
	{
		dialogue5tap.SetActive (true);
		Time.timeScale = 0;
	}
	void OnMouseDown()
	{
		
		// flag makes later clicks do nothing.
		if (flag == false) {
			flag = true;
			print ("selectedAnimal:" + this.gameObject.name);

			// With no Animals-tagged objects, no dialogue is shown.
			foreach (GameObject o in GameObject.FindGameObjectsWithTag("Animals")) {
				tapdialogue ();
			}
		}
	}
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
}
