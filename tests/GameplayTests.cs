using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 16-32: a level of the gameplay scene.</summary>
public class GameplayTests : Play
{
    private string Timer { get { return O("timerText").GetComponent<Text>().text; } }

    [Fact]
    public void LevelSetUpTurnsOnTheLevelItsSpawnAndItsCarColliderAndHidesTheBanner()
    {
        AudioListener.pause = true;
        StartLevel(4);
        Assert.True(Active("level4"));
        // Levels 1 and 6, and colliders 1 and 5 below, stand for the rest: only the pieces
        // numbered 4 are on.
        Assert.False(Active("level1") || Active("level6"));
        Assert.Equal(O("busspawn4").transform.position, O("Bus").transform.position);
        Assert.True(Active("carcolllvl4"));
        Assert.False(Active("carcolllvl1") || Active("carcolllvl5"));
        Assert.Equal(1f, Time.timeScale);
        // Pause was set true before the level started, so this shows it is off once the level is
        // up, with the banner hidden.
        Assert.False(AudioListener.pause || ConsoliAds.Instance.bannerShown);
    }

    [Fact]
    public void ALevelPastTheListPlaysTheLast()
    {
        StartLevel(6);
        // The wait 0.02 is one frame, and the scene load asked for by OnNextLevel runs at that
        // frame's end. Level 7 is stored, yet the level 6 objects are the ones shown.
        Do("click GameLogic OnNextLevel", "wait 0.02");
        Assert.Equal(7, Preferences.Instance.Level);
        Assert.True(Active("level6"));
    }

    [Fact]
    public void LevelIntroFreezesPlayUntilItsHandlerResumes()
    {
        StartLevel(2);
        // 24 frames is one frame short of half a second, and the intro dialog is still hidden.
        Do("wait 0.48");
        Assert.False(Active("dialglvl2"));
        // The 25th frame, at 0.5 seconds, shows it, hides the controls and freezes time.
        Do("wait 0.02");
        Assert.True(Active("dialglvl2"));
        Assert.False(Active("Controller7"));
        Assert.Equal(0f, Time.timeScale);
        // Skipping restores controls and scale 1. The information panel then freezes time again
        // until its own skip.
        Do("click Dialogues dialogueskip2");
        Assert.False(Active("dialglvl2"));
        Assert.True(Active("Controller7"));
        Assert.Equal(1f, Time.timeScale);
        Do("click level4starting information");
        Assert.True(Active("info") && Active("info2"));
        Assert.Equal(0f, Time.timeScale);
        Do("click level4starting informationskip");
        Assert.False(Active("info") || Active("info2"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void TimerCountsDownWithTheCountdownSoundUnderTenAndEndsTheGameAtZero()
    {
        StartLevel(1);
        // 50 frames take the timer from 100 (see the pause test) to 99.
        Do("wait 1");
        Assert.Equal("99", Timer);
        // At 90 seconds the text reads 10 with no countdown sound; one second more, with 9 left,
        // starts it.
        Do("wait 89");
        Assert.Equal("10", Timer);
        Assert.False(Playing("countdown"));
        Do("wait 1");
        Assert.True(Playing("countdown"));
        // 449 frames bring the total to 50 + 4450 + 50 + 449 = 4999 frames, 99.98 seconds, just
        // short of the limit.
        Do("wait 8.98");
        Assert.False(Active("GameOverDial"));
        // Frames 5000 and 5001 pass 100 seconds, so the timer shows 0 and game over opens.
        Do("wait 0.04");
        Assert.Equal("0", Timer);
        Assert.True(Active("GameOverDial"));
    }

    [Fact]
    public void StoppingInTheZoneHidesTheLineAndControlsAndShowsTheBackDoorOnce()
    {
        StartLevel(1);
        // With no speed command sent, the truck counts as stopped in the zone.
        Do("stay zone1 Bus");
        Assert.True(O("line").GetComponent<bl_MiniMapItem>().iconHidden);
        Assert.False(Active("Controller1") || Active("tut5") || Active("map") || Active("zone1"));
        Assert.False(O("Bus").GetComponent<RCCCarControllerV2>().enabled);
        Assert.True(Active("backdoorbtn"));
    }

    [Theory]
    [InlineData(1, "0.5", false)]
    [InlineData(3, "0.5", true)]
    [InlineData(3, "0.7", false)]
    public void OnlyATruckNearlyStoppedStopsInTheZone(int level, string speed, bool stops)
    {
        StartLevel(level);
        // Speed sets the Bus's velocity along its forward axis. Level 1 rejects 0.5 while level 3
        // accepts 0.5 and rejects 0.7, so the stopping threshold differs per level.
        Do("speed Bus " + speed, "stay zone" + level + " Bus");
        Assert.Equal(stops, O("line").GetComponent<bl_MiniMapItem>().iconHidden);
        Assert.Equal(stops, Active("backdoorbtn"));
    }

    [Fact]
    public void TruckDoorPoleAndHornWork()
    {
        StartLevel(1);
        Do("stay zone1 Bus");
        // The show command prints a component's public plain-value fields and properties, so the
        // door flags can be matched as text like IsOpen=True.
        Assert.Contains("IsOpen=True IsClose=False", Do("click GameLogic DoorOpen", "show TruckDoor"));
        Assert.False(Active("backdoorbtn"));
        Assert.Contains("IsOpen=False IsClose=True", Do("click GameLogic DoorClose", "show TruckDoor"));
        Assert.False(Active("truckdoorclose"));
        Do("click GameLogic Poleanim");
        Assert.True(O("poleanim").GetComponent<Animator>().enabled && Playing("POLE"));
        Assert.False(Active("polebtn"));
        // After 75 more frames, POLE is no longer playing.
        Do("wait 1.5");
        Assert.False(Playing("POLE"));
        Do("click GameLogic horn");
        Assert.True(Playing("horn"));
    }

    [Fact]
    public void DoorMeetingTheTerrainOpensTheCageThenShowsTheDialogAndFreezes()
    {
        StartLevel(1);
        // The enter command passes the Terrain object's Collider as the other collider in the
        // trigger.
        Do("enter TruckDoorCollider Terrain");
        Assert.True(Active("animcam1"));
        Assert.False(O("RCCDemoSceneMainCamera").GetComponent<RCCCarCamera>().enabled);
        // The cage animation starts within 125 frames, and the dialog appears within 150 frames (3
        // seconds), after which time freezes.
        Do("wait 2.5");
        Assert.True(O("cage1").GetComponent<Animator>().enabled);
        Assert.False(Active("dialgouelvl1"));
        Do("wait 0.5");
        Assert.True(Active("dialgouelvl1"));
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void TappingAnAnimalMakesItTheSteeredOneWithTheCameraFollowingIt()
    {
        StartLevel(1);
        // The tap command sends OnMouseDown, with no receiver required.
        Do("tap Animal1");
        GameObject animal = O("Animal1");
        CharacterController controller = animal.GetComponent<CharacterController>();
        // The BoxCollider is swapped for a CharacterController of radius 0.5 and height 1.5,
        // centred at 0.75, half the height, so its base sits at the object's origin.
        Assert.Equal(new[] { 0.5f, 1.5f }, new[] { controller.radius, controller.height });
        Assert.Equal(new Vector3(0f, 0.75f, 0f), controller.center);
        Assert.NotNull(animal.GetComponent<AnimalControl>());
        Assert.NotNull(animal.GetComponent<Rigidbody>());
        Assert.Null(animal.GetComponent<BoxCollider>());
        Assert.True(O("joystickImage").GetComponent<Image>().enabled);
        CameraFollow follow = O("RCCDemoSceneMainCamera").GetComponent<CameraFollow>();
        Assert.True(follow.enabled);
        Assert.Same(animal.transform, follow.playerCar);
        // Fifty frames later, the level 1 dialog is up and time is frozen.
        Do("wait 1");
        Assert.True(Active("dialoguelvl1a"));
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void ASecondTapDoesNothingAndTheAnimalChosenBeforeIsFrozen()
    {
        StartLevel(4);
        Do("tap Animal4");
        Assert.Equal("", Do("tap Animal4"));
        Do("tap Animal4b");
        Rigidbody first = O("Animal4").GetComponent<Rigidbody>();
        // The earlier animal, replaced by Animal4b, is frozen: it is kinematic, has no gravity and
        // has lost its CharacterController.
        Assert.True(first.isKinematic);
        Assert.False(first.useGravity);
        Assert.Null(O("Animal4").GetComponent<CharacterController>());
        Assert.NotNull(O("Animal4b").GetComponent<CharacterController>());
    }

    [Theory]
    [InlineData(1, "Animal1")]
    [InlineData(2, "Deer")]
    [InlineData(3, "Animal3")]
    [InlineData(4, "Animal4")]
    [InlineData(5, "Animal5")]
    [InlineData(6, "Animal6")]
    public void TheTappedAnimalKeepsItsHeightAndItsUprightRotation(int level, string animal)
    {
        StartLevel(level);
        Do("tap " + animal);
        // The constraints are a bit mask, so any extra locked axis would fail this equality.
        Assert.Equal(RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotationZ, O(animal).GetComponent<Rigidbody>().constraints);
    }

    [Theory]
    [InlineData(5, "Animal5a", "dialoguelvl5tap")]
    [InlineData(6, "Animal6a", "dialoguelvl6tap")]
    public void TappingTheOtherAnimalOfLevelsFiveAndSixOnlyOpensItsDialog(int level, string animal, string dialog)
    {
        StartLevel(level);
        Do("tap " + animal);
        Assert.True(Active(dialog));
        Assert.Equal(0f, Time.timeScale);
        // No CharacterController is added, so this animal does not become the steered one.
        Assert.Null(O(animal).GetComponent<CharacterController>());
    }

    [Fact]
    public void TheJoystickWalksTheChosenAnimalAndTheCameraWithIt()
    {
        StartLevel(1);
        // Vertical input 1 for 25 frames must carry the animal past z 10.5, with the camera
        // exactly at the animal's position plus the follow offset.
        Do("tap Animal1", "axis 0 1", "wait 0.5");
        Vector3 moved = O("Animal1").transform.position;
        Assert.True(moved.z > 10.5f);
        Assert.Equal(moved + O("RCCDemoSceneMainCamera").GetComponent<CameraFollow>().offset, O("RCCDemoSceneMainCamera").transform.position);
    }

    [Fact]
    public void LoadingTheAnimalPutsItOnTheChassisAndGivesTheTruckBack()
    {
        StartLevel(3);
        // 15 frames let the level 3 description appear before it is dismissed, and stopping in
        // zone3 moves Controller1 out to local x 1000.
        Do("wait 0.3", "click Dialogues Desc3", "stay zone3 Bus");
        Assert.Equal(1000f, O("Controller1").transform.localPosition.x);
        // Take Animal3, dismiss its dialog after 50 frames and hold the joystick forward.
        Do("tap Animal3", "wait 1", "click Dialogues dialogueskip3a", "axis 0 1");
        // The animal's Animal3Janwar collider entering the truck's carcolllvl1 trigger loads it.
        Do("enter carcolllvl1 Animal3Janwar");
        Assert.True(O("Animal3").GetComponent<Rigidbody>().isKinematic);
        Assert.Equal("Chassis", O("Animal3").transform.parent.gameObject.name);
        Assert.True(O("RCCDemoSceneMainCamera").GetComponent<RCCCarCamera>().enabled);
        Assert.False(O("RCCDemoSceneMainCamera").GetComponent<CameraFollow>().enabled);
        Assert.True(O("Bus").GetComponent<RCCCarControllerV2>().enabled);
        Assert.True(Active("backdoorbtn") && Active("finish3"));
        Assert.Equal(0f, O("Controller1").transform.localPosition.x);
        Do("wait 0.5");
        Assert.True(Active("dialoguelvl3aa"));
        Do("click Dialogues dialogueskip3aa", "wait 0.1");
        Assert.False(O("joystickImage").GetComponent<Image>().enabled);
        Vector3 loaded = O("Animal3").transform.position;
        // Vertical input is still 1 here, so the unchanged position shows that the loaded animal
        // no longer follows the joystick. One frame later, carcolllvl1 and blink3 go off.
        Do("wait 1.98");
        Assert.Equal(loaded, O("Animal3").transform.position);
        Assert.True(Active("carcolllvl1"));
        Do("wait 0.02");
        Assert.False(Active("carcolllvl1") || Active("blink3"));
    }

    [Theory]
    [InlineData(1, "enter carcolllvl1 Animal1Janwar")]
    [InlineData(2, "enter target2 DeerJanwar")]
    [InlineData(3, "stay Bus finish3")]
    public void LevelCompletesWhenTheAnimalIsDeliveredOrTheTruckStopsAtTheFinish(int level, string command)
    {
        StartLevel(level);
        // Player.Command catches any failure and prints it, so a click with nothing to act on at
        // this level does not stop the sequence.
        Do("wait 0.5", "click Dialogues dialogueskip2", "click Dialogues Desc3", command, "wait 1");
        Assert.True(Active("LevelCompleteDial") && Active("nxtBtn"));
        Assert.False(O("Bus").GetComponent<RCCCarControllerV2>().enabled);
        Assert.False(Playing("Engine Sound AudioSource") || Playing("BG"));
        Assert.True(Playing("GAMECOMPLETE"));
        Assert.Equal(level + 1, Preferences.Instance.LevelUnlock);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void TheTruckStayingAtTheFinishCompletesTheLevelOnce()
    {
        StartLevel(3);
        string printed = Do("wait 0.3", "click Dialogues Desc3", "stay Bus finish3", "stay Bus finish3", "wait 1");
        // The two stays must yield "Enter in Level" exactly once in the returned text, so staying
        // on does not complete the level twice.
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(printed, "Enter in Level"));
    }

    [Theory]
    [InlineData(3, 4, "OnLevelComplete", 4, true)]
    [InlineData(6, 6, "OnLevelComplete", 6, false)]
    [InlineData(6, 6, "OnlevelCompletelevel6", 6, true)]
    public void CompletionUnlocksOnlyFromTheHighestUnlockedLevelAndNeverPastSix(int level, int unlocked, string handler, int expected, bool next)
    {
        StartLevel(level);
        // Setting this after the level has started makes the handler see this value.
        Preferences.Instance.LevelUnlock = unlocked;
        Do("click GameLogic " + handler);
        Assert.Equal(expected, Preferences.Instance.LevelUnlock);
        // Level 3 with 4 unlocked leaves the value at 4, since only the highest unlocked level
        // unlocks more. At level 6 it stays 6: the plain handler hides Next, while the level 6
        // handler shows its own dialog and Next.
        Assert.Equal(handler == "OnlevelCompletelevel6", Active("LevelCompleteDial6"));
        Assert.Equal(next, Active("nxtBtn"));
    }

    [Fact]
    public void PedestrianHitEndsTheGameAgainAfterAVideoAndAfterAReplay()
    {
        StartLevel(1);
        Do("hit pedestrian Bus");
        Assert.True(Active("GameOverDial"));
        // The game must end again both after a video resume and after a replay's fresh scene.
        Do("click GameLogic Btn_Watch_Video_For_Resume", "wait 4", "hit pedestrian Bus");
        Assert.True(Active("GameOverDial"));
        Do("click GameLogic OnGameReplay", "wait 0.02", "hit pedestrian Bus");
        Assert.True(Active("GameOverDial"));
    }

    [Fact]
    public void GameOverPlaysItsSoundOnceSilencesAndHoldsTheTruckAndFreezes()
    {
        StartLevel(1);
        string printed = Do("click GameLogic OnGameOver");
        Assert.True(Playing("GAMEOVER"));
        Assert.False(Playing("Engine Sound AudioSource") || Active("All Audio Sources"));
        Assert.True(Active("GameOverDial"));
        Assert.True(O("Bus").GetComponent<Rigidbody>().isKinematic);
        Assert.True(ConsoliAds.Instance.bannerShown);
        Assert.Contains("ShowInterstitial BackCancelExit", printed);
        Assert.Equal(0f, Time.timeScale);
        // Resuming and then ending again must not start GAMEOVER a second time.
        Do("click GameLogic OnGameResume", "click GameLogic OnGameOver");
        Assert.False(Playing("GAMEOVER"));
    }

    [Fact]
    public void PauseSwapsTheMusicSilencesTheTruckAndStopsTheTimerUntilResume()
    {
        StartLevel(1);
        // At timeScale 0, these 100 frames add no time, so the timer still holds 100 seconds.
        Do("click GameLogic OnGamePause", "wait 2");
        Assert.False(Playing("BG") || Playing("Engine Sound AudioSource"));
        Assert.True(Playing("GAMEPAUSE") && Active("pausedDial"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(100, RemainingTime.TimeInSeconds);
        Do("click GameLogic OnGameResume");
        Assert.True(Playing("BG") && Playing("Engine Sound AudioSource"));
        Assert.False(Playing("GAMEPAUSE") || Active("pausedDial"));
        // Back at scale 1, 50 frames take one second off.
        Do("wait 1");
        Assert.Equal("99", Timer);
    }

    [Fact]
    public void WatchingAVideoAddsTwentySecondsAndPlayGoesOn()
    {
        StartLevel(1);
        // 5001 frames go just past the 100-second limit.
        Do("wait 100.02");
        Assert.True(Active("GameOverDial"));
        // In the next 5 frames no interstitial is asked for again while game over stays up.
        Assert.DoesNotContain("ShowInterstitial", Do("wait 0.1"));
        Do("click GameLogic Btn_Watch_Video_For_Resume");
        Assert.False(Active("GameOverDial"));
        // From 0 seconds left, the reward gives 20 and frees the truck's Rigidbody.
        Assert.Equal(20, RemainingTime.TimeInSeconds);
        Assert.False(O("Bus").GetComponent<Rigidbody>().isKinematic);
        Do("wait 1");
        Assert.Equal("19", Timer);
        Assert.False(Active("GameOverDial"));
        // 951 frames go one frame past 19 seconds and end the game again.
        Do("wait 19.02");
        Assert.True(Active("GameOverDial"));
    }

    [Fact]
    public void ReplayNextLevelAndMainMenuLoadTheirScenes()
    {
        StartLevel(1);
        Do("click GameLogic OnNextLevel");
        Assert.True(Active("loading"));
        Do("wait 0.02");
        Assert.True(Active("level2"));
        GameObject before = O("GameLogic");
        Do("click GameLogic OnGameReplay", "wait 0.02");
        // A new GameLogic object shows that replay rebuilt the scene, while level 2 stays on.
        Assert.NotSame(before, O("GameLogic"));
        Assert.True(Active("level2"));
        Do("click GameLogic MainMenu", "wait 0.02");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void MarkerBlinksEveryHalfSecondFromOneSecondAfterItIsTurnedOn()
    {
        StartLevel(3);
        // 1.5 seconds after the door meets the terrain, blink3 is on; it is off 2 frames later and
        // on again 25 frames after that.
        Do("wait 0.3", "click Dialogues Desc3", "enter TruckDoorCollider Terrain", "wait 1.5");
        Assert.True(Active("blink3"));
        Do("wait 0.04");
        Assert.False(Active("blink3"));
        Do("wait 0.5");
        Assert.True(Active("blink3"));
    }

    [Fact]
    public void CloseObjectiveResumesPlay()
    {
        StartLevel(1);
        // Closing the objective must undo the pause's time freeze.
        Do("click GameLogic OnGamePause", "click LevelManager closeObjective");
        Assert.Equal(1f, Time.timeScale);
    }
}
