/*
 * Walks the splash scene and the main menu through clicks, key presses and waits. It checks
 * animators, sounds, dialogs, saved preferences and the lines the game prints. Opened addresses
 * and ad requests are seen only as text returned by Do, so those tests match printed lines. Scene
 * 1 is the main menu and scene 2 the level selection, as the load checks show.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 1-8: the splash screen and the main menu.</summary>
public class MenuTests : Play
{
    [Fact]
    public void SplashAnimatesTheLogoThenTheTapPromptAndGoesOnToTheMainMenu()
    {
        Assert.True(O("logo").GetComponent<Animator>().enabled);
        // The tap animator starts between 1.18 s and 1.20 s, while the logo animates from the
        // start.
        Do("wait 1.18");
        Assert.False(O("tap").GetComponent<Animator>().enabled);
        Do("wait 0.02");
        Assert.True(O("tap").GetComponent<Animator>().enabled);
        Do("click Menu1 OnNextMenu");
        Assert.True(Playing("sound"));
        Do("wait 0.02");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void MainMenuOpensUnpausedCountsTheVisitAndAsksForABanner()
    {
        Do("click Menu1 OnNextMenu");
        // Pausing time and audio before the menu loads proves that the main menu itself resets
        // both.
        Time.timeScale = 0;
        AudioListener.pause = true;
        Do("wait 0.02");
        Assert.True(Active("mainMenu"));
        Assert.False(Active("exitDial") || Active("rateUsDial") || Active("HelpScreen"));
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AudioListener.pause);
        Assert.True(ConsoliAds.Instance.bannerShown);
        // One visit in the first run and one after a reboot bring RateUs to 2.
        Player.Boot();
        ToMainMenu();
        Assert.Equal(2, PlayerPrefs.GetInt("RateUs", 0));
    }

    [Theory]
    [InlineData(0, 7, true)]
    [InlineData(0, 8, false)]
    [InlineData(0, 0, false)]
    [InlineData(1, 7, false)]
    public void RateUsDialogOpensEverySeventhVisitUntilRated(int isRate, int visits, bool opens)
    {
        // Unrated with 7 visits opens the dialog. 8 or 0 visits keep it closed, and so does an
        // earlier rating (isRate 1).
        Preferences.Instance.isRate = isRate;
        Preferences.Instance.RateUs = visits;
        ToMainMenu();
        Assert.Equal(opens, Active("rateUsDial"));
    }

    [Fact]
    public void PlayClicksAndLoadsTheLevelSelectionWithAnInterstitial()
    {
        ToMainMenu();
        // Play plays its click sound and asks for an interstitial, which shows up only as a
        // printed line.
        string printed = Do("click MainMenuUI Play");
        Assert.True(Playing("MainMenuUI"));
        Assert.Contains("ShowInterstitial 1", printed);
        Do("wait 0.02");
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void HelpOpensAndCloses()
    {
        ToMainMenu();
        Do("click MainMenuUI Help");
        Assert.True(Active("HelpScreen"));
        Do("click MainMenuUI CloseHelp");
        Assert.False(Active("HelpScreen"));
    }

    [Fact]
    public void EscapeOpensTheExitDialogNoExitClosesItYesExitEndsTheGame()
    {
        ToMainMenu();
        // Escape is read on the next frame, hence the wait before checking the dialog.
        Do("key Escape", "wait 0.02");
        Assert.True(Active("exitDial"));
        Do("click MainMenuUI NoExit");
        Assert.False(Active("exitDial"));
        Do("click MainMenuUI Exit");
        Assert.True(Active("exitDial"));
        Do("click MainMenuUI YesExit");
        // YesExit ends the game by setting Player.quit, which the test reads back.
        Assert.True(Player.quit);
    }

    [Fact]
    public void RateUsNowKeepsTheRatingAndOpensTheRateAddress()
    {
        ToMainMenu();
        Do("click MainMenuUI RateUs");
        Assert.True(Active("rateUsDial"));
        // Later only closes the dialog, while RateUsNow also stores isRate 1 and opens the rate
        // address.
        Do("click MainMenuUI RateUsLater");
        Assert.False(Active("rateUsDial"));
        Do("click MainMenuUI RateUs");
        string printed = Do("click MainMenuUI RateUsNow");
        Assert.Equal(1, Preferences.Instance.isRate);
        Assert.Contains("OpenURL https://example.com/rate-us", printed);
        Assert.False(Active("rateUsDial"));
    }

    [Fact]
    public void MoreFunOpensTheMoreGamesAddress()
    {
        ToMainMenu();
        Assert.Contains("OpenURL https://example.com/more-games", Do("click MainMenuUI MoreFun"));
    }

    [Fact]
    public void SendEmailOpensAMailToTheSupportAddress()
    {
        ToMainMenu();
        // The mail opens through OpenURL with a fixed subject and an empty body.
        Assert.Contains("OpenURL mailto:support@example.com?subject=Feeback&body=", Do("click MainMenuUI SendEmail"));
    }
}
