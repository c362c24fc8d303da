/*
 * Drives both level-selection screens through scripted clicks and waits, then checks which
 * buttons, pages, storyboards and locks are visible, what level is stored and which scene loads.
 * The Play base deletes the preferences file and boots the player before each test. Unlock state
 * therefore comes only from what a test sets or plays.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 9-15: LevelSelection and levelSelect.</summary>
public class LevelSelectionTests : Play
{
    [Fact]
    public void LevelOneCompletedInOneRunIsUnlockedInTheNextRunsSelection()
    {
        StartLevel(1);
        // Entering carcolllvl1 with Animal1Janwar ends level 1; the saved LevelUnlock must move
        // from its default 1 to 2.
        Do("enter carcolllvl1 Animal1Janwar");
        Assert.Equal(2, PlayerPrefs.GetInt("LevelUnlock", 1));
        // A second boot checks that the unlock is still there after a restart, not just held in
        // memory.
        Player.Boot();
        ToLevelSelection();
        // With LevelUnlock 2, levels 1 and 2 lose their lock, while 3 through 6 keep it.
        Assert.False(Active("levelButton1/Lock") || Active("levelButton2/Lock"));
        Assert.True(Active("levelButton3/Lock") && Active("levelButton6/Lock"));
    }

    [Fact]
    public void LevelSelectionPagesShowAndHideLevelsThreeToSix()
    {
        ToLevelSelection();
        // Pages hold two levels each: page two shows 3-4 and both arrows, page three shows 5-6 and
        // hides forward, and going back to page one hides backward again.
        Do("click LevelSelection Right_Navigate");
        Assert.True(Active("level3") && Active("level4") && Active("forward") && Active("backward"));
        Assert.False(Active("level5"));
        Do("click LevelSelection Right_Navigate");
        Assert.True(Active("level5") && Active("level6"));
        Assert.False(Active("forward"));
        Do("click LevelSelection Left_Navigate");
        Assert.False(Active("level5") || Active("level6"));
        Do("click LevelSelection Left_Navigate");
        Assert.False(Active("level3") || Active("level4") || Active("backward"));
    }

    [Fact]
    public void StoryboardOfAnUnlockedLevelShowsItsSpriteAndPlay()
    {
        // The unlock is set before entering the screen, so the selection reads 2 when it builds
        // its buttons.
        Preferences.Instance.LevelUnlock = 2;
        ToLevelSelection();
        Assert.False(Active("Playbtn"));
        // Level 2 is at or below the unlock, so the board shows story2 and Play appears.
        Do("click LevelSelection StoryBoardMethod 2");
        Assert.Equal("story2", O("storyBoard").GetComponent<Image>().sprite.name);
        Assert.True(Active("Playbtn"));
    }

    [Fact]
    public void StoryboardOfALockedLevelIsEmptyWithoutPlay()
    {
        ToLevelSelection();
        Do("click LevelSelection StoryBoardMethod 2");
        // At the default unlock of 1, level 2 counts as locked, so the board stays empty.
        Assert.Equal("emptyBoard", O("storyBoard").GetComponent<Image>().sprite.name);
        Assert.False(Active("Playbtn"));
    }

    [Fact]
    public void StartingALevelKeepsItShowsPleaseWaitAndLoadsTheGameplay()
    {
        ToLevelSelection();
        // The 0.02 s wait lets the delayed scene load finish; scene 1 is the main menu.
        Do("click LevelSelection backBtn_Method", "wait 0.02");
        Assert.Equal(1, Application.loadedLevel);
        Do("click MainMenuUI Play", "wait 0.02", "click LevelSelection Level2");
        // The chosen level is stored before the gameplay scene loads, while pleaseWait is shown.
        Assert.Equal(2, Preferences.Instance.Level);
        Assert.True(Active("pleaseWait"));
        Do("wait 0.02");
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void LevelSelectDisablesLockedButtonsAndShowsTheirLock()
    {
        Preferences.Instance.LevelUnlock = 2;
        ToLevelSelection();
        Assert.True(O("levelButton2").GetComponent<Button>().enabled);
        Assert.False(O("levelButton3").GetComponent<Button>().enabled);
        // A locked button is disabled, and its Lock child image is enabled with the lock sprite.
        Image lockImage = O("levelButton3/Lock").GetComponent<Image>();
        Assert.True(lockImage.enabled);
        Assert.Equal("lock", lockImage.sprite.name);
    }

    [Fact]
    public void LevelSelectPanelsOpenAndCloseAndPagesShowLevelsThreeToSix()
    {
        ToLevelSelection();
        // Opening panel 3 hides every lock overlay; closing it brings them back.
        Do("click levelSelect button3");
        Assert.True(Active("panel3") && O("play3").GetComponent<Image>().enabled);
        Assert.False(Active("lockOverlay1") || Active("lockOverlay5"));
        Do("click levelSelect backbutton3");
        Assert.False(Active("panel3") || O("play3").GetComponent<Image>().enabled);
        Assert.True(Active("lockOverlay1") && Active("lockOverlay5"));
        Assert.False(Active("play6"));
        Do("click levelSelect Right_Navigate");
        Assert.True(Active("level3") && Active("level6") && Active("play6"));
        Do("click levelSelect Left_Navigate");
        Assert.False(Active("level6") || Active("play6"));
    }

    [Fact]
    public void LevelSelectStartSpinsThenLoadsTheGameplayAtThatLevelAfterSixSeconds()
    {
        ToLevelSelection();
        Do("click levelSelect Level4");
        Assert.Equal(4, Preferences.Instance.Level);
        Assert.True(Active("pleaseWait"));
        Quaternion before = O("loading").transform.localRotation;
        // At 5.98 s the spinner has turned, but scene 2 is still loaded. The extra 0.02 s reaches
        // the six-second load into gameplay with level4 active.
        Do("wait 5.98");
        Assert.NotEqual(before, O("loading").transform.localRotation);
        Assert.Equal(2, Application.loadedLevel);
        Do("wait 0.02");
        Assert.Equal(3, Application.loadedLevel);
        Assert.True(Active("level4"));
    }
}
