/*
 * A title screen: Start plays the logo animation, Tap starts the tap prompt's animation 1.2
 * seconds later, and OnNextMenu plays the "sound" object's audio and loads scene index 1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;
public class Menu1 : MonoBehaviour
{


    public GameObject logo;
    public GameObject tap;

    void Start()
    {

        logo.GetComponent<Animator>().enabled = true;
        StartCoroutine(Tap());

    }

    IEnumerator Tap()
    {
        yield return new WaitForSeconds(1.2f);
        tap.GetComponent<Animator>().enabled = true;
    }

    void Update()
    {

    }

    public void OnNextMenu()
    {
        GameObject.Find("sound").GetComponent<AudioSource>().Play();
        Application.LoadLevel(1);
    }
}
