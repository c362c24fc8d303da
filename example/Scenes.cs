using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes of the build order, built in code in Unity's place: 0 splash, 1 main menu, 2 level
/// selection, 3 gameplay. Each holds the objects that its scripts find by name or get in their
/// fields. Art is blank: a sprite is only its name.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        ConsoliAds.Instance.supportEmail = "support@example.com";
        ConsoliAds.Instance.moreFunURL = "https://example.com/more-games";
        ConsoliAds.Instance.rateUsURL = "https://example.com/rate-us";
        // The array position is the build index, the same number that Application.LoadLevel stores
        // in Player.pending, so reordering the builders changes which scene each index builds.
        Player.scenes = new Action[] { Splash, MainMenu, LevelSelection, Gameplay };
    }

    /// <summary>
    /// The GameObject constructor registers the object in Player.objects. Activity is applied last,
    /// after parenting, so activeInHierarchy already takes the parent into account.
    /// </summary>
    static GameObject Make(string name, bool active = true, GameObject parent = null, string tag = "Untagged")
    {
        GameObject go = new GameObject(name);
        go.tag = tag;
        if (parent != null)
        {
            go.transform.parent = parent.transform;
        }
        // An object built inactive, or active under an inactive parent, keeps its scripts from
        // Player.Awaken until something activates it or its parent.
        go.SetActive(active);
        return go;
    }

    static T With<T>(string name, bool active = true, GameObject parent = null) where T : Component, new()
    {
        return Make(name, active, parent).AddComponent<T>();
    }

    /// <summary>An object whose Animator starts off.</summary>
    static GameObject Animated(string name, GameObject parent = null)
    {
        Animator animator = With<Animator>(name, true, parent);
        animator.enabled = false;
        return animator.gameObject;
    }

    /// <summary>
    /// Creates count root objects named prefix1 to prefixcount, with index i holding prefix(i+1);
    /// Many("panel", 6, false) gives panel1 to panel6, all inactive.
    /// </summary>
    static GameObject[] Many(string prefix, int count, bool active = true)
    {
        GameObject[] all = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            all[i] = Make(prefix + (i + 1), active);
        }
        return all;
    }

    /// <summary>A trigger zone: a collider with its script.</summary>
    static T Trigger<T>(string name, GameObject parent, bool active = true) where T : Component, new()
    {
        // The BoxCollider goes on before the script, so when the script is added to an active zone
        // and awakened, its collider already exists.
        GameObject zone = Make(name, active, parent);
        zone.AddComponent<BoxCollider>();
        return zone.AddComponent<T>();
    }

    /// <summary>An animal: a root tagged "Animals" with its tap script, a BoxCollider and an Animation,
    /// and a child tagged "Janwar" with a collider, which the loading triggers meet.</summary>
    static T Animal<T>(string name, GameObject parent, object[] shared, GameObject animcam = null) where T : Component, new()
    {
        GameObject animal = Make(name, true, parent, "Animals");
        // This is a local position, so the animal stands 10 units along z from its parent's
        // origin.
        animal.transform.localPosition = new Vector3(0f, 0f, 10f);
        animal.AddComponent<BoxCollider>();
        animal.AddComponent<Animation>();
        Make(name + "Janwar", true, animal, "Janwar").AddComponent<BoxCollider>();
        // The shared fields are wired first, then the size fields and animcam. Each is set only if
        // the tap script declares it, and animcam is written even when null. A center y of 0.75 is
        // half of the 1.5 height.
        return Wire(Wire(animal.AddComponent<T>(), shared), "radius", 0.5f, "height", 1.5f, "center", new Vector3(0f, 0.75f, 0f), "animcam", animcam);
    }

    /// <summary>Sets those of the named public fields that the script has, as the scene's inspector
    /// would: names and values alternate.</summary>
    static T Wire<T>(T script, params object[] fieldsAndValues)
    {
        // Reads the arguments as name/value pairs. An odd count leaves the last name without a
        // value, so reading i + 1 runs past the end and throws IndexOutOfRangeException.
        for (int i = 0; i < fieldsAndValues.Length; i += 2)
        {
            // GetField(string) finds only public fields, looked up on the script's runtime type,
            // so a script passed as a MonoBehaviour still exposes its own fields. A name the
            // script lacks is skipped, which lets one shared list serve different scripts.
            FieldInfo field = script.GetType().GetField((string)fieldsAndValues[i]);
            if (field != null)
            {
                // A value whose type does not fit the field makes SetValue throw
                // ArgumentException.
                field.SetValue(script, fieldsAndValues[i + 1]);
            }
        }
        return script;
    }

    static void Splash()
    {
        Menu1 menu = With<Menu1>("Menu1");
        menu.logo = Animated("logo");
        menu.tap = Animated("tap");
        // This source is stored in no field, so a script can reach it only by looking it up.
        With<AudioSource>("sound");
    }

    static void MainMenu()
    {
        MainMenuUI ui = With<MainMenuUI>("MainMenuUI");
        ui.gameObject.AddComponent<AudioSource>();
        // Only mainMenu starts inactive; exitDial, rateUsDial and HelpScreen start active.
        ui.mainMenu = Make("mainMenu", false);
        ui.exitDial = Make("exitDial");
        ui.rateUsDial = Make("rateUsDial");
        ui.HelpScreen = Make("HelpScreen");
        // menu1 to menu4 fill a four-slot array, with index i holding menu(i+1).
        ui.menu = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            ui.menu[i] = Animated("menu" + (i + 1));
        }
    }

    /// <summary>LevelSelection and levelSelect share the level buttons (each with its "Lock"
    /// image), the pages of levels, the arrows and the "please wait" screen.</summary>
    static void LevelSelection()
    {
        With<AudioSource>("Sound");
        List<Button> buttons = new List<Button>();
        GameObject[] locks = new GameObject[6];
        Sprite[] stories = new Sprite[6];
        // Index i stands for level i+1 in all three arrays: levelButton1, its Lock child and
        // story1 share index 0.
        for (int i = 0; i < 6; i++)
        {
            buttons.Add(With<Button>("levelButton" + (i + 1)));
            // All six locks share the name "Lock" and differ only by their parent button; each
            // starts with its Image disabled.
            Image lockImage = With<Image>("Lock", true, buttons[i].gameObject);
            lockImage.enabled = false;
            locks[i] = lockImage.gameObject;
            stories[i] = new Sprite("story" + (i + 1));
        }
        GameObject[] pages = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            // Only level1 and level2 start active, since i < 2 holds just for i = 0 and 1.
            pages[i] = Make("level" + (i + 1), i < 2);
        }

        LevelSelection selection = With<LevelSelection>("LevelSelection");
        selection.forwardbtn = Make("forward");
        selection.bacwardbtn = Make("backward");
        selection.emptyBoard = new Sprite("emptyBoard");
        selection.pleaseWait = Make("pleaseWait", false);
        // levelSelect below gets this same List instance, so a change either script makes to the
        // list is seen by the other.
        selection.lvlbtns = buttons;
        selection.Playbtn = Make("Playbtn");
        selection.lockArray = locks;
        // The story board is built with an Image, but the script is given its GameObject.
        selection.gameObjectStoryBoard = With<Image>("storyBoard").gameObject;
        selection.storyBoardSprite = stories;
        selection.level1 = pages[0];
        selection.level2 = pages[1];
        selection.level3 = pages[2];
        selection.level4 = pages[3];
        selection.level5 = pages[4];
        selection.level6 = pages[5];

        // levelSelect receives the same arrow, please-wait and page objects as LevelSelection, not
        // copies, so activating or hiding one through either script changes it for both.
        levelSelect select = With<levelSelect>("levelSelect");
        select.loadingObj = Make("loading");
        select.forwardbtn = selection.forwardbtn;
        select.bacwardbtn = selection.bacwardbtn;
        select.lockSprite = new Sprite("lock");
        select.pleaseWait = selection.pleaseWait;
        select.lvlbtns = buttons;
        select.level3 = pages[2];
        select.level4 = pages[3];
        select.level5 = pages[4];
        select.level6 = pages[5];
        // lockOverlay1 to lockOverlay5, all active.
        select.disable = Many("lockOverlay", 5);
        GameObject[] panels = Many("panel", 6, false);
        select.lvl1 = panels[0];
        select.lvl2 = panels[1];
        select.lvl3 = panels[2];
        select.lvl4 = panels[3];
        select.lvl5 = panels[4];
        select.lvl6 = panels[5];
        // The array is sized 7 so the index is the level number: play2 to play6 fill slots 2 to 6,
        // and slots 0 and 1 stay null.
        Image[] plays = new Image[7];
        for (int n = 2; n <= 6; n++)
        {
            plays[n] = With<Image>("play" + n);
            plays[n].enabled = false;
        }
        select.play2 = plays[2].gameObject;
        select.play3 = plays[3].gameObject;
        select.play4 = plays[4].gameObject;
        select.play5 = plays[5].gameObject;
        select.play6 = plays[6].gameObject;
    }

    /// <summary>The gameplay scene, holding all six levels; LevelManager turns on the one played.</summary>
    static void Gameplay()
    {
        GameObject[] controller = Many("Controller", 7);
        GameObject[] rcc = new GameObject[5];
        // rcc is a new array holding the same Controller1 to Controller5 objects, so changing one
        // of them through either array shows in both; Controller6 and Controller7 are only in
        // controller.
        Array.Copy(controller, rcc, 5);
        // Starts hidden. This one object goes to every script wired from the shared list, and to
        // GameLogic as truckdooropen.
        GameObject backdoorbtn = Make("backdoorbtn", false);
        GameObject map = Make("map");
        With<bl_MiniMapItem>("line");
        GameObject joystick = Make("joystick");
        With<Image>("joystickImage", true, joystick).enabled = false;
        Make("Terrain", true, null, "Terrain").AddComponent<BoxCollider>();
        // BG is the only source started here; the other sources are left stopped.
        With<AudioSource>("BG").Play();
        foreach (string sound in new[] { "GAMEOVER", "GAMEPAUSE", "GAMECOMPLETE", "countdown", "horn", "POLE" })
        {
            With<AudioSource>(sound);
        }
        GameObject camera = Make("RCCDemoSceneMainCamera");
        camera.AddComponent<RCCCarCamera>();
        // CameraFollow starts disabled, and its LateUpdate reads playerCar.position, so playerCar
        // must be set before it is enabled.
        camera.AddComponent<CameraFollow>().enabled = false;
        With<mancollsion>("pedestrian").gameObject.AddComponent<BoxCollider>();

        Dialogues dialogues = With<Dialogues>("Dialogues");
        // Each public GameObject field of Dialogues gets an inactive object named after the field.
        // Fields of other types, such as the Controller array, are skipped here, and Controller is
        // set just below.
        foreach (FieldInfo field in typeof(Dialogues).GetFields())
        {
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(dialogues, Make(field.Name, false));
            }
        }
        dialogues.Controller = controller;

        level4starting starting = With<level4starting>("level4starting");
        starting.info = Make("info", false);
        // info1 to info6 are separate from the single "info" object above and go to level1 to
        // level6 in order.
        GameObject[] infos = Many("info", 6, false);
        starting.level1 = infos[0];
        starting.level2 = infos[1];
        starting.level3 = infos[2];
        starting.level4 = infos[3];
        starting.level5 = infos[4];
        starting.level6 = infos[5];

        // The six levels, each with its stopping zone, cage, animated camera, blinking marker,
        // animals, and its target or "Finish" zone.
        GameObject[] levels = Many("level", 6, false);
        // These arrays have seven slots so the index is the level number. Slot 0 is never filled,
        // cages[2] and animcams[2] stay null, and so do finishes[1] and finishes[2].
        GameObject[] cages = new GameObject[7];
        GameObject[] animcams = new GameObject[7];
        GameObject[] blinks = new GameObject[7];
        GameObject[] finishes = new GameObject[7];
        for (int n = 1; n <= 6; n++)
        {
            if (n != 2)
            {
                // Each level is inactive, so nothing built under it is awakened until that level
                // is activated.
                cages[n] = Animated("cage" + n, levels[n - 1]);
                animcams[n] = Make("animcam" + n, false, levels[n - 1]);
            }
            // Only levels 3 to 6 get a zone tagged "Finish", and it starts inactive.
            if (n >= 3)
            {
                finishes[n] = Make("finish" + n, false, levels[n - 1], "Finish");
                finishes[n].AddComponent<BoxCollider>();
            }
            // Every level, level 1 included, gets its own inactive blink marker.
            blinks[n] = With<blink>("blink" + n, false, levels[n - 1]).gameObject;
        }

        // The fields that the zones, loading triggers and animals share.
        object[] shared = { "backdoorbtn", backdoorbtn, "rcc", rcc, "Controller", controller, "joystick", joystick, "map", map };
        // tut1 to tut5 are active root objects, outside level 1.
        Wire(Trigger<Level1>("zone1", levels[0]), shared).tut = Many("tut", 5);
        Wire(Trigger<Level2>("zone2", levels[1]), shared).Dialog2 = dialogues.dialglvl2;
        Wire(Trigger<Level3>("zone3", levels[2]), shared).leveldes3 = dialogues.leveldes3;
        Wire(Trigger<Level4>("zone4", levels[3]), shared).leveldesc = dialogues.leveldes4;
        // Level 6 has the level-5 zone script, which shows level 6's own description.
        for (int n = 5; n <= 6; n++)
        {
            // Both zones receive the same leveldes5 and leveldes6 objects; Wire sets only the
            // fields that Level5 declares.
            Wire(Wire(Trigger<Level5>("zone" + n, levels[n - 1]), shared), "leveldesc", dialogues.leveldes5, "leveldesc6", dialogues.leveldes6);
        }

        // The truck, with the loading triggers that DoorCollisionTerrain turns on for each level.
        GameObject bus = Make("Bus", true, null, "Player");
        bus.AddComponent<Rigidbody>();
        bus.AddComponent<BoxCollider>();
        bus.AddComponent<AnimalCollision3>();
        RCCCarControllerV2 car = bus.AddComponent<RCCCarControllerV2>();
        GameObject sounds = Make("All Audio Sources", true, bus);
        // RCCCarControllerV2's Start plays engineSound, so this field must be in place by the time
        // Start runs.
        car.engineSound = With<AudioSource>("Engine Sound AudioSource", true, sounds);
        // The skid and gear-shifting sources are kept in no field.
        With<AudioSource>("Skid Sound AudioSource", true, sounds);
        With<AudioSource>("Gear Shifting AudioSource", true, sounds);
        GameObject chassis = Make("Chassis", true, bus);
        GameObject truckDoor = Animated("TruckDoor", bus);
        GameObject[] loaders = new GameObject[7];
        // loaders is indexed by level number 3 to 6, with carcolllvl1 in slot 3. All four start
        // inactive on the active bus, so their scripts wait for activation.
        loaders[3] = Wire(Wire(Trigger<AnimalCollision>("carcolllvl1", bus, false), shared), "dialogue3", dialogues.dialoguelvl3aa).gameObject;
        loaders[4] = Wire(Wire(Trigger<AnimalCollison4>("carcolllvl4", bus, false), shared), "dialogulvl4aa", dialogues.dialoguelvl4aa).gameObject;
        loaders[5] = Wire(Wire(Trigger<AnimalCollision5>("carcolllvl5", bus, false), shared), "dialogue5aa", dialogues.dialoguelvl5aa).gameObject;
        // Level 6's loader gets no dialogue field here; its shared fields come from the loop
        // below.
        loaders[6] = Trigger<AnimalCollison6>("carcolllvl6", bus, false).gameObject;
        // Each level's loader shows its finish and hides its marker and itself after a load.
        for (int n = 3; n <= 6; n++)
        {
            // GetComponent<MonoBehaviour> returns the loader's script, since its Transform and
            // BoxCollider are not MonoBehaviours. Slots 3 to 5 get the shared values a second
            // time, unchanged. For n = 4 this sets NextTarget to finish4, Target to blink4 and
            // carcollider to carcolllvl4 itself.
            Wire(Wire(loaders[n].GetComponent<MonoBehaviour>(), shared), "NextTarget", finishes[n], "Target", blinks[n], "carcollider", loaders[n]);
        }
        // Level 2's target is given loaders[3], the carcolllvl1 trigger, and none of the shared
        // fields.
        Trigger<AnimalCollisionLvl2>("target2", levels[1]).carcollider = loaders[3];

        // The animals: level 2's deer rides in the truck until its zone lets it out.
        Animal<tapAnimal>("Animal1", levels[0], shared, animcams[1]).dialogue1 = dialogues.dialoguelvl1a;
        // The deer is built under the Chassis while the bus is active, so Player.Awaken has
        // already run for it. SetActive(false) then switches it off and clears its scripts'
        // coroutines.
        GameObject deer = Animal<TapAnimal2>("Deer", chassis, shared).gameObject;
        deer.SetActive(false);
        Animal<TapAnimal3>("Animal3", levels[2], shared, animcams[3]).dialog3 = dialogues.dialoguelvl3a;
        Animal<TapAnimal4>("Animal4", levels[3], shared, animcams[4]).dialogue4 = dialogues.dialoguelvl4a;
        // Animal4 and Animal4b both use TapAnimal4 with the same animcam and dialogue.
        Animal<TapAnimal4>("Animal4b", levels[3], shared, animcams[4]).dialogue4 = dialogues.dialoguelvl4a;
        Animal<TapAnimal5>("Animal5", levels[4], shared, animcams[5]).dialogue5 = dialogues.dialoguelvl5a;
        // Animal5a and Animal6a get no animcam, so Wire writes null into that field if the script
        // declares it.
        Animal<TapAnimal5a>("Animal5a", levels[4], shared).dialogue5tap = dialogues.dialoguelvl5tap;
        Animal<TapAnimal6>("Animal6", levels[5], shared, animcams[6]).dialogue6 = dialogues.dialoguelvl6a;
        Animal<TapAnimal6a>("Animal6a", levels[5], shared).dialogue6tap = dialogues.dialoguelvl6tap;

        // The door trigger is active on the bus, so its script is awakened before the fields below
        // are set.
        DoorCollisionTerrain door = Trigger<DoorCollisionTerrain>("TruckDoorCollider", bus);
        // The unnumbered animcam and cagedoor fields take level 1's objects, while the unnumbered
        // blink below takes level 2's.
        door.animcam = animcams[1];
        door.animcam3 = animcams[3];
        door.animcam4 = animcams[4];
        door.animcam5 = animcams[5];
        door.animcam6 = animcams[6];
        door.cagedoor = cages[1];
        door.cagedoor3 = cages[3];
        door.cagedoor4 = cages[4];
        door.cagedoor5 = cages[5];
        door.cagedoor6 = cages[6];
        // carcolllvl1 is the loader in slot 3.
        door.carcolllvl1 = loaders[3];
        door.deerlvl2 = deer;
        door.blink = blinks[2];
        door.blink3 = blinks[3];
        door.blink4 = blinks[4];
        door.blink5 = blinks[5];
        door.blink6 = blinks[6];
        door.carcolllvl4 = loaders[4];
        door.carcolllvl5 = loaders[5];
        door.carcolllvl6 = loaders[6];
        door.dialgouelvl1 = dialogues.dialgouelvl1;
        door.dialgouelvl2 = dialogues.dialoguelvl2a;
        door.dialgouelvl3 = dialogues.dialoguelvl3;
        door.dialoguelvl4 = dialogues.dialoguelvl4;
        door.dialoguelvl5 = dialogues.dialgouelvl5;
        door.dialoguelvl6 = dialogues.dialoguelvl6;
        door.Controller = controller;
        door.groundcoll = Make("groundcoll");

        GameLogic logic = With<GameLogic>("GameLogic");
        logic.pausedDial = Make("pausedDial", false);
        logic.GameOverDial = Make("GameOverDial", false);
        logic.LevelCompleteDial = Make("LevelCompleteDial", false);
        logic.LevelCompleteDial6 = Make("LevelCompleteDial6", false);
        logic.nxtBtn = Make("nxtBtn");
        logic.loading = Make("loading");
        logic.timerText = With<Text>("timerText");
        logic.poleanim = Animated("poleanim");
        logic.polebtn = Make("polebtn");
        logic.joystick = joystick;
        logic.TruckDoor = truckDoor;
        // truckdooropen is the same backdoorbtn object that the shared list gives to the zones,
        // loaders and animals.
        logic.truckdooropen = backdoorbtn;
        logic.truckdoorclose = Make("truckdoorclose");

        LevelManager manager = With<LevelManager>("LevelManager");
        // Levels receives level1 to level6 in order, with index i holding level i+1.
        manager.Levels.AddRange(levels);
        manager.bus = bus.transform;
        manager.busspawn = new Transform[6];
        for (int i = 0; i < 6; i++)
        {
            manager.busspawn[i] = Make("busspawn" + (i + 1)).transform;
            // Spawn i, used for level i+1, stands at x = 100 × (i+1); busspawn3, at index 2, is at
            // (300, 0, 0).
            manager.busspawn[i].position = new Vector3(100f * (i + 1), 0f, 0f);
        }
    }
}
