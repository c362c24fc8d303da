/*
 * The first click on this object shows dialogue6tap and sets Time.timeScale to 0; tapdialogue does
 * the same when called directly.
 */
using UnityEngine;
using System;

public class TapAnimal6a : MonoBehaviour {
    private bool flag;
    public float radius;
	public float height;
	public Vector3 center;
    public GameObject animcam;
    public GameObject joystick;

    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    public GameObject dialogue6tap;

    public void tapdialogue()
    {
        dialogue6tap.SetActive(true);
        Time.timeScale = 0;
    }

    void OnMouseDown()
    {
        if (!flag)
        {
            flag = true;
            print("selectedAnimal:" + gameObject.name);
            // tapdialogue runs once per "Animals"-tagged object with the same effect each time, so
            // any count above zero equals one call, and with none tagged nothing is shown.
            foreach (GameObject go in GameObject.FindGameObjectsWithTag("Animals"))
            {
                tapdialogue();
            }

            
        }
    }


}
