/*
 * Drives the level selection screen. Start shows a lock overlay on each button at or beyond
 * Preferences.Instance.LevelUnlock. Right_Navigate and Left_Navigate page through levels two at a
 * time using navgationCount. StoryBoardMethod previews a level's image and remembers it, and
 * getLevel then stores that level in Preferences.Instance.Level and loads scene index 3.
 * StoryBoardMethod must run with an unlocked level before getLevel, because only then is Playbtn
 * shown and getSelectedLevel set; until then getSelectedLevel holds 0.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
public class LevelSelection : MonoBehaviour {



    public GameObject loadingObj;
    public GameObject forwardbtn;
    public GameObject bacwardbtn;
    public Sprite lockSprite;
    public Sprite lockSprite1;
    public Sprite emptyBoard;
    public GameObject pleaseWait;

    public List<Button> lvlbtns;
    public List<Button> selectionButtons = new List<Button>();
    public GameObject Playbtn;

    private int navgationCount;
    private int getSelectedLevel;

    public GameObject[] lockArray;

    public GameObject gameObjectStoryBoard;
    public Sprite[] storyBoardSprite;

    public GameObject level1;
    public GameObject level2;
    public GameObject level3;
    public GameObject level4;
    public GameObject level5;
    public GameObject level6;

   

    void Start()
    {
        Playbtn.SetActive(false);
        TruckOnStart();

        // lockArray is read with the same index as lvlbtns, so it needs at least as many entries;
        // index i is 0-based, so LevelUnlock 3 clears the locks on indices 0 to 2, which are
        // levels 1 to 3.
        for (int i = 0; i < lvlbtns.Count; i++)
        {
		    if (i<Preferences.Instance.LevelUnlock)
            {
                lockArray[i].SetActive(false);
            }
            else
            {
                lockArray[i].SetActive(true);
            }
        }

    }
    void TruckOnStart()
    {
        forwardbtn.SetActive(true);
        bacwardbtn.SetActive(false);
    }
    public void Right_Navigate()
    {
        GameObject.Find("Sound").GetComponent<AudioSource>().Play();
        // navgationCount counts pages 0, 1 and 2 and stops at 2; moving right only turns on the
        // next page's levels and leaves earlier pages active.
        if (navgationCount < 2)
        {
            navgationCount ++;
        }

        if (navgationCount == 1)
        {
            forwardbtn.SetActive(true);
            bacwardbtn.SetActive(true);
            level3.SetActive(true);
            level4.SetActive(true);
        }
        if (navgationCount == 2)
        {
            forwardbtn.SetActive(false);
            bacwardbtn.SetActive(true);
            level5.SetActive(true);
            level6.SetActive(true);
        }
    }

    public void Left_Navigate()
    {
        GameObject.Find("Sound").GetComponent<AudioSource>().Play();
        if (navgationCount >=0)
        {
            navgationCount --;
        }

        // Moving left hides the page being left: from page 2 to 1 it hides levels 5 and 6, from
        // page 1 to 0 it hides levels 3 and 4.
        if (navgationCount == 1)
        {
            forwardbtn.SetActive(true);
            bacwardbtn.SetActive(true);
            level3.SetActive(true);
            level4.SetActive(true);
            level5.SetActive(false);
            level6.SetActive(false);

        }
        if (navgationCount == 0)
        {
            forwardbtn.SetActive(true);
            bacwardbtn.SetActive(false);
            level1.SetActive(true);
            level2.SetActive(true);
            level3.SetActive(false);
            level4.SetActive(false);
        }
    }

    public void StoryBoardMethod(int currentStoryBoard)
    {
	    // currentStoryBoard is 1-based: level 3 passes when LevelUnlock is 3 or more and shows
	    // storyBoardSprite[2]. A locked level shows emptyBoard but keeps Playbtn and
	    // getSelectedLevel as the last unlocked pick left them.
	    if (currentStoryBoard<=Preferences.Instance.LevelUnlock)
        {
            GameObject.Find("Sound").GetComponent<AudioSource>().Play();
            Playbtn.SetActive(true);
            getSelectedLevel = currentStoryBoard;
            gameObjectStoryBoard.GetComponent<Image>().sprite = storyBoardSprite[currentStoryBoard - 1];
        }
        else
        {
            gameObjectStoryBoard.GetComponent<Image>().sprite = emptyBoard;
        }
    }

    void HideAllGameObjectMethod(GameObject[] objArrayToHide)
    {
        foreach (GameObject obj in objArrayToHide)
        {
            obj.SetActive(false);
        }
    }

    /// <summary>
    /// The level number is stored before the scene load so the gameplay scene's LevelManager reads
    /// it in Awake and Start.
    /// </summary>
    void LevelsCommon (int LevelNumber)
    {
			Preferences.Instance.Level = LevelNumber;
            pleaseWait.SetActive(true);
            Application.LoadLevel(3);
    }
    public void getLevel()
    {
        print("getSelectedLevel " + getSelectedLevel);
        GameObject.Find("Sound").GetComponent<AudioSource>().Play();
        LevelsCommon(getSelectedLevel);
    }
    /// <summary>
    /// Level2 to Level6 store their fixed level directly, without the LevelUnlock check that
    /// StoryBoardMethod applies.
    /// </summary>
    public void Level2()
    {
        LevelsCommon (2);
    }
    public void Level3()
    {
        LevelsCommon (3);
    }
    public void Level4()
    {
        LevelsCommon(4);
    }
    public void Level5()
    {
        LevelsCommon (5);
    }
    public void Level6()
    {
        LevelsCommon (6);
    }
    

    public void backBtn_Method()
    {
        GameObject.Find("Sound").GetComponent<AudioSource>().Play();
        // Loads the scene whose build index is one below the current one.
        Application.LoadLevel(Application.loadedLevel - 1);
    }
}
