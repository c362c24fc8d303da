/*
 * Drives the level select screen. Start locks every button whose index reaches
 * Preferences.Instance.LevelUnlock. The navigate methods page the level 3–6 objects and the arrows
 * in and out. The buttonN/backbuttonN pairs open and close a level's detail panel while hiding or
 * restoring the disable objects. A level button calls LevelN, which stores its number in
 * Preferences.Instance.Level, turns on the spinner through flag and loads build index 3 after six
 * seconds.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class levelSelect : MonoBehaviour {
    public GameObject loadingObj;
    public GameObject forwardbtn;
    public GameObject bacwardbtn;
    public Sprite lockSprite;
    int navgationCount;
    public GameObject pleaseWait;
    /// <summary>
    /// Set to true only by LevelsCommon; while it is true, Update spins loadingObj.
    /// </summary>
    bool flag = false;


    public List<UnityEngine.UI.Button> selectionButtons = new List<UnityEngine.UI.Button>();
    public GameObject level3;
    public GameObject level4;
    public GameObject level5;
    public GameObject level6;
    public GameObject[] disable;
    public GameObject lvl1;
    public GameObject lvl2;
    public GameObject lvl3;
    public GameObject lvl4;
    public GameObject lvl5;
    public GameObject lvl6;
    public GameObject play2;
    public GameObject play3;
    public GameObject play4;
    public GameObject play5;
    public GameObject play6;

    public List<UnityEngine.UI.Button> lvlbtns;

    /// <summary>
    /// Runs playsbtn before TruckOnStart, so play4–6 start hidden and only the forward arrow is
    /// shown.
    /// </summary>
    void Start()
    {
        flag = false;
        playsbtn();

        TruckOnStart();
        for (int i = 0; i < lvlbtns.Count; i++)
        {

            // Index is zero-based: with LevelUnlock 3, buttons 0–2 stay enabled and buttons 3
            // onward are disabled.
            if (i < Preferences.Instance.LevelUnlock)
            {
                lvlbtns[i].enabled = true;
            }
            else
            {
                lvlbtns[i].enabled = false;
                // Each locked button needs a child named Lock with an Image, which gets lockSprite
                // and is made visible.
                lvlbtns[i].gameObject.transform.FindChild("Lock").GetComponent<Image>().sprite = lockSprite;
                lvlbtns[i].gameObject.transform.FindChild("Lock").GetComponent<Image>().enabled = true;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (flag)
        {
            // Scaling by Time.deltaTime turns this into about 100 degrees per second.
            loadingObj.transform.Rotate(loadingObj.transform.forward * Time.deltaTime * 100);
        }
    }

    void TruckOnStart()
    {
        forwardbtn.SetActive(true);
        bacwardbtn.SetActive(false);
    }
    /// <summary>
    /// The three checks are separate ifs, not else-ifs. At count 0 both lower blocks run, showing
    /// levels 3–6 and play3–6 and ending with only the backward arrow visible. At count 2 only the
    /// arrows swap. The count is not changed here.
    /// </summary>
    public void Right_Navigate()
    {
        if (navgationCount==2)
        {
            forwardbtn.SetActive(false);
            bacwardbtn.SetActive(true);
        }
        if (navgationCount < 1)
        {
            level3.SetActive(true);
            level4.SetActive(true);
            play3.SetActive(true);
            play4.SetActive(true);
            forwardbtn.SetActive(true);
            bacwardbtn.SetActive(true);
        }
        if (navgationCount < 2)
        {
            level5.SetActive(true);
            level6.SetActive(true);
            play5.SetActive(true);
            play6.SetActive(true);
            forwardbtn.SetActive(false);
            bacwardbtn.SetActive(true);
        }
    }
    /// <summary>
    /// At count 0 the first block restores the forward arrow, and then the second block also runs.
    /// It decrements the count to -1 and hides levels 4–6 and play4–6, while level3 and play3 stay
    /// visible.
    /// </summary>
    public void Left_Navigate()
    {
       
        if (navgationCount == 0)
        {
            bacwardbtn.SetActive(false);
            forwardbtn.SetActive(true);
        }
        if (navgationCount < 2)
        {
            navgationCount--;
            level4.SetActive(false);
            level5.SetActive(false);
            level6.SetActive(false);
            play4.SetActive(false);
            play5.SetActive(false);
            play6.SetActive(false);
            forwardbtn.SetActive(true);
            bacwardbtn.SetActive(false);
        }
    }

    /// <summary>
    /// Stores the chosen level for the next scene and starts the spinner, then loads scene 3 after
    /// the wait.
    /// </summary>
    void LevelsCommon(int LevelNumber)
    {
        // level4starting reads this value to pick which level panel to show.
        Preferences.Instance.Level = LevelNumber;
        flag = true;
        pleaseWait.SetActive(true);
        StartDialog();

        // WaitForSeconds uses scaled time, so the six-second wait does not advance while
        // Time.timeScale is 0.
        StartCoroutine(nextScene());
    }
    IEnumerator nextScene()
    {
        yield return new WaitForSeconds(6);
        // Build index 3 is the gameplay scene.
        Application.LoadLevel(3);
    }
    public void backBtn_Method()
    {
        Application.LoadLevel(Application.loadedLevel - 1);
    }
    /// <summary>
    /// Touches only indices 0–4, so disable needs at least five elements; EnableLock mirrors this.
    /// </summary>
    public void Disablelock()
    {
        for (int i = 0; i < 5; i++)
        {
            disable[i].SetActive(false);
        }
    }
    public void EnableLock()
    {
        for (int i = 0; i < 5; i++)
        {
            disable[i].SetActive(true);
        }
    }
    #region Levels BUttons Methods
    public void Level1()
    {
       
        LevelsCommon(1);
    }
    public void Level2()
    {
      
        LevelsCommon(2);

    }
    public void Level3()
    {
     
        LevelsCommon(3);
    }
    public void Level4()
    {
      
        LevelsCommon(4);
    }
    public void Level5()
    {
      
        LevelsCommon(5);
    }
    public void Level6()
    {
      
        LevelsCommon(6);
    }

    public static void StartDialog()
    {
    }
    #endregion
    /// <summary>
    /// Keeps play4–6 hidden until Right_Navigate reveals them.
    /// </summary>
    public void playsbtn()
    {
        play4.SetActive(false);
        play5.SetActive(false);
        play6.SetActive(false);
    }
    /// <summary>
    /// Each buttonN shows panel lvlN and hides the disable objects; from button2 up it also shows
    /// the playN image. backbuttonN undoes the same steps.
    /// </summary>
    public void button1()
    {
        Debug.Log("btn1");
        Disablelock();
        lvl1.SetActive(true);
    } 
    public void button2()
    {
        Debug.Log ("btn2");
        lvl2.SetActive(true);
        play2.GetComponent<Image>().enabled = true;
        Disablelock();
    }
    public void button3()
    {
        Debug.Log("btn3");
        lvl3.SetActive(true);
        play3.GetComponent<Image>().enabled = true;
        Disablelock();
    }
    public void button4()
    {
        Debug.Log("btn4");
        Disablelock();
        lvl4.SetActive(true);
        play4.GetComponent<Image>().enabled = true;
    }
    public void button5()
    {
        Debug.Log("btn5");
        Disablelock();
        lvl5.SetActive(true);
        play5.GetComponent<Image>().enabled = true;
    }
    public void button6()
    {
        Debug.Log("btn6");
        Disablelock();
        lvl6.SetActive(true);
        play6.GetComponent<Image>().enabled = true;
    }
    /// <summary>
    /// backbutton1 has no play image to hide, matching button1.
    /// </summary>
    public void backbutton1()
    {
        EnableLock();
        lvl1.SetActive(false);
    }
    public void backbutton2()
    {
        EnableLock();
        lvl2.SetActive(false);
        play2.GetComponent<Image>().enabled = false;
    }
    public void backbutton3()
    {
        EnableLock();
        lvl3.SetActive(false);
        play3.GetComponent<Image>().enabled = false;
    }
    public void backbutton4()
    {
        EnableLock();
        lvl4.SetActive(false);
        play4.GetComponent<Image>().enabled = false;
    }
    public void backbutton5()
    {
        EnableLock();
        lvl5.SetActive(false);
        play5.GetComponent<Image>().enabled = false;
    }
    public void backbutton6()
    {
        EnableLock();
        lvl6.SetActive(false);
        play6.GetComponent<Image>().enabled = false;
    }

}
