/*
 * Picks the level object and the bus spawn from Preferences.Instance.Level, treated as 1-based.
 * Awake activates Levels[Level-1] and falls back to the last entry when Level exceeds the list
 * size. Start copies world position and local rotation from busspawn[Level-1] for levels 1 to 6
 * and leaves the bus untouched for any other value. closeObjective stops this component's
 * coroutines and sets Time.timeScale back to 1.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelManager : MonoBehaviour {

    public List<GameObject> Levels = new List<GameObject> ();
    public Transform bus;
    public Transform[] busspawn;

    // Use this for initialization


    void Awake()
	{
        // Example: with four entries, Level 2 activates Levels[1], while Level 6 activates
        // Levels[3].
        if (Preferences.Instance.Level <= Levels.Count) {	
			Levels[Preferences.Instance.Level-1].gameObject.SetActive(true);
		} 
		else {
			Levels[Levels.Count-1].gameObject.SetActive(true);
		}
	}

	void Start () {

        switch (Preferences.Instance.Level) 
        {
        		case 1:
				bus.position = busspawn[0].position;
				bus.localRotation = busspawn[0].localRotation;
                Debug.Log("1");
				break;

				case 2:
				bus.position = busspawn[1].position;
				bus.localRotation = busspawn[1].localRotation;
                Debug.Log("2");

                break;

				case 3:
				bus.position = busspawn[2].position;
				bus.localRotation = busspawn[2].localRotation;
				break;

				case 4:
				bus.position = busspawn[3].position;
				bus.localRotation = busspawn[3].localRotation;
				break;

				case 5:
				bus.position = busspawn[4].position;
				bus.localRotation = busspawn[4].localRotation;
				break;

				case 6:
				bus.position = busspawn[5].position;
				bus.localRotation = busspawn[5].localRotation;
				break;
				
				default:
				break;
        }	
	}
	
    public void closeObjective()
    {
        StopAllCoroutines();
        Time.timeScale = 1;
    }

    public void showStory()
    {

    }
}
