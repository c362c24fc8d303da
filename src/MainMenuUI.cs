/*
 * Runs the main menu. Start enables the animators of the first four menu entries and shows only
 * mainMenu. It also resets time scale and audio pause, decides whether to prompt for a rating, and
 * makes the banner and interstitial calls before counting the visit in RateUs. The button handlers
 * open or close the help, exit and rate dialogs and set isMainMenuEnable to match. Update requests
 * banner slot 0 every frame and opens the exit dialog while Escape is held.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
public class MainMenuUI : MonoBehaviour {

    public GameObject mainMenu;
    public GameObject exitDial;
    public GameObject rateUsDial;
    public GameObject HelpScreen;
    private bool isMainMenuEnable;
    public GameObject[] menu;

    void Start() {

        // menu must hold at least four entries; only indices 0 to 3 get their Animator enabled.
        for (int i = 0; i < 4; i++) {

            menu[i].GetComponent<Animator>().enabled = true;
        }
        mainMenu.SetActive(true);
        exitDial.SetActive(false);
        rateUsDial.SetActive(false);
        HelpScreen.SetActive(false);
        isMainMenuEnable = true;
        // Restoring time scale and audio here means a return from a paused level, where TapAnimal6
        // sets Time.timeScale to 0, starts the menu unpaused.
        Time.timeScale = 1;
        AudioListener.pause = false;
        // RateUs counts main menu visits and is incremented at the end of Start, so the first
        // visit never prompts. Until a rating sets isRate to 1, the dialog shows on visits 7, 14,
        // 21 and so on.
        if (Preferences.Instance.RateUs == 0)
        {
            rateUsDial.SetActive(false);
        }
        else if (Preferences.Instance.isRate == 0)
        {
            if (Preferences.Instance.RateUs % 7 == 0)
            {
                rateUsDial.SetActive(true);
                isMainMenuEnable = false;
            }
            else
            {
                rateUsDial.SetActive(false);
            }
        }
        else
        {
            // After a rating, the dialog stays hidden but isMainMenuEnable is still cleared.
            isMainMenuEnable = false;
        }

        // The banner is hidden before slot 0 is shown again, then interstitial slot 0 is
        // requested, all before RateUs is incremented.
        ConsoliAds.Instance.HideBanner();
        ConsoliAds.Instance.ShowBanner(0);
        ConsoliAds.Instance.ShowInterstitial(0);
        Preferences.Instance.RateUs++;
    }

    public void SendEmail()
    {
        isMainMenuEnable = true;
        rateUsDial.SetActive(false);
        string email = ConsoliAds.Instance.supportEmail;
        string subject = MyEscapeURL("Feeback");
        string body = MyEscapeURL("");
        Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
    }

    string MyEscapeURL(string url)
    {
        return WWW.EscapeURL(url).Replace("+", "%20");
    }

   

    void Update()
    {
        ConsoliAds.Instance.ShowBanner(0);

        // GetKey is true on every frame the key is held, so the dialog is set active repeatedly
        // for as long as Escape is down.
        if(Input.GetKey(KeyCode.Escape))
            {
                exitDial.SetActive(true);
                isMainMenuEnable = false;
            }
    }

    public void Play()
    {
        GetComponent<AudioSource>().Play();
        // Scene index 2 follows this menu in the chain Menu1 uses when it loads index 1. The ad
        // calls after LoadLevel still run in this call.
        Application.LoadLevel(2);
        ConsoliAds.Instance.ShowBanner(0);
        ConsoliAds.Instance.ShowInterstitial(1);
    }
    public void MoreFun()
    {
        GetComponent<AudioSource>().Play();
        Application.OpenURL(ConsoliAds.Instance.MoreFunURL());
    }
    public void RateUs()
    {
        GetComponent<AudioSource>().Play();
        rateUsDial.SetActive(true);
    }

    public void Help()
    {
        GetComponent<AudioSource>().Play();
        HelpScreen.SetActive(true);
    }

    public void CloseHelp()
    {
        GetComponent<AudioSource>().Play();
        HelpScreen.SetActive(false);
        isMainMenuEnable = true;
    }

    public void  Exit()
    {
        exitDial.SetActive(true);
    }

    public void CloseLevelSelection()
    {
        mainMenu.SetActive(true);
    }

    public void NoExit()
    {
        GetComponent<AudioSource>().Play();
        GetComponent<AudioSource>().Play();
        exitDial.SetActive(false);
        isMainMenuEnable = true;
    }
    public void YesExit()
    {
        GetComponent<AudioSource>().Play();
        Application.Quit();
    }

    public void RateUsNow()
    {
        GetComponent<AudioSource>().Play();
        // Setting isRate to 1 stops the periodic prompt in Start; RateUsLater leaves it at 0, so
        // the dialog returns on the next multiple of 7.
        Preferences.Instance.isRate = 1;
        Application.OpenURL(ConsoliAds.Instance.RateUsURL());
        rateUsDial.SetActive(false);
        isMainMenuEnable = true;
    }

    public void RateUsLater()
    {
        GetComponent<AudioSource>().Play();
        rateUsDial.SetActive(false);
        isMainMenuEnable = true;
    }

    public void RemoveAds()
    {
        GetComponent<AudioSource>().Play();
    }

    public void Restore()
    {
        
    }
}
