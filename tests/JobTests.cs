using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

// PlayerHealth.curHealth, Time.timeScale and the scene are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each job that the scripts offer, with the cases that its rules rest on. The scripts
/// run on GameObjects, driven by the stand-in's frames, input and messages; each test starts from a
/// clean scene.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Only Frame empties this buffer, so reading it directly, as the menu button test does, shows
    /// everything printed since the last frame.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    public JobTests()
    {
        // xUnit makes a new instance for each test, so this runs before every test. Engine.Reset
        // does not touch PlayerHealth, hence the separate reset to 100.
        Engine.Reset();
        PlayerHealth.curHealth = 100;
        Console.SetOut(output);
    }

    /// <summary>Runs one frame; returns what was printed since the last frame, this one included.</summary>
    string Frame(float seconds = 0.25f)
    {
        Engine.Frame(seconds);
        var printed = output.ToString();
        // Clearing after reading makes the next call start empty, so text from SendMessage calls
        // made between frames lands in the next call's result.
        output.GetStringBuilder().Clear();
        return printed;
    }

    static T Add<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    [Theory]
    [InlineData(typeof(AmmoPickup))]
    [InlineData(typeof(AmmoPickup1))]
    public void AmmoShopRefillsEachActiveGunThenSpawnsItsPrefabAt2000(Type script)
    {
        var gun1 = new GameObject("gun1");
        var gun2 = new GameObject("gun2");
        var ammo1 = gun1.AddComponent<GunAmmo>();
        var ammo2 = gun2.AddComponent<GunAmmo>();
        var shopObject = new GameObject("shop");
        // dynamic is used because AmmoPickup and AmmoPickup1 share these field names but no type,
        // so each field is resolved on the actual class at run time.
        dynamic shop = shopObject.AddComponent(script);
        shop.gun1 = gun1;
        shop.gun2 = gun2;
        shop.ammo1 = ammo1;
        shop.ammo2 = ammo2;
        shop.purchaseSound = Add<AudioSource>("till");
        shop.purchaseSound.clip = new AudioClip { name = "purchase" };
        var slogan = Add<AudioSource>("speaker");
        slogan.clip = new AudioClip { name = "slogan" };
        // GetField gives null for a class without a slogan field, and ?. then skips the
        // assignment.
        script.GetField("slogan")?.SetValue(shop, slogan);
        // The prefab is kept out of the scene so that its loadlevel does not run; only the copy
        // the shop spawns can load level2.
        var loadScene = Engine.Prefab("LoadScene");
        loadScene.AddComponent<loadlevel>().levelName = "level2";
        shop.LoadScenePrefab = loadScene;
        var player = Add<Collider>("player");

        // With both guns active, one press of f buys twice: 2500 − 2 × 1000 = 500, which the Score
        // label shows. The cost of 1000 per gun follows from the next test, where one gun takes
        // 2500 to 1500.
        shop.money = 2500;
        shopObject.SendMessage("OnTriggerStay", player);
        // Press marks f as just pressed for the next frame only, so the key is seen in the frame
        // between the two trigger calls.
        Input.Press("f");
        var printed = Frame();
        shopObject.SendMessage("OnTriggerStay", player);
        printed += Frame();
        Assert.Equal(500, ammo1.totalAmmo);
        Assert.Equal(500, ammo2.totalAmmo);
        Assert.Equal(2, Regex.Matches(printed, "Play purchase").Count);
        Assert.Contains("Label (656,27,200,25) Score : 500", printed);
        // letters is true while the player stays in the trigger and false once it leaves.
        Assert.True(shop.letters);
        shopObject.SendMessage("OnTriggerExit", player);
        Assert.False(shop.letters);

        // At 2000 the shop spawns a copy of LoadScenePrefab, and only AmmoPickup also plays the
        // slogan. The copy is made after that frame's Start pass, so it has not started and no
        // level is loaded yet.
        shop.money = 2000;
        Assert.Equal(script == typeof(AmmoPickup), Frame().Contains("Play slogan"));
        Assert.Null(Application.loadedLevelName);
        var loading = GameObject.Find("LoadScene(Clone)");
        // Components of an inactive object get neither Start nor Update, and Find skips it. This
        // frame then shows that the shop neither plays the slogan again nor spawns a second copy.
        loading.active = false;
        Assert.DoesNotContain("Play slogan", Frame());
        Assert.Null(GameObject.Find("LoadScene(Clone)"));
        // Once active again, the copy starts in the next frame and its loadlevel loads level2.
        loading.active = true;
        Frame();
        Assert.Equal("level2", Application.loadedLevelName);
    }

    [Fact]
    public void AmmoShopNeedsMoneyAboveCostAndAnActiveGun()
    {
        var gun1 = new GameObject("gun1");
        var gun2 = new GameObject("gun2");
        var shop = Add<AmmoPickup>("shop");
        shop.gun1 = gun1;
        shop.gun2 = gun2;
        shop.ammo1 = gun1.AddComponent<GunAmmo>();
        shop.ammo2 = gun2.AddComponent<GunAmmo>();
        shop.purchaseSound = Add<AudioSource>("till");
        var player = Add<Collider>("player");

        // Money equal to the 1000 cost is not enough, so nothing is bought.
        shop.money = 1000;
        shop.gameObject.SendMessage("OnTriggerStay", player);
        Input.Press("f");
        Frame();
        shop.gameObject.SendMessage("OnTriggerStay", player);
        Assert.Equal(0, shop.ammo1.totalAmmo + shop.ammo2.totalAmmo);

        // One press buys once, however many physics steps run before the next frame.
        shop.money = 2500;
        // An inactive gun is skipped, so only gun2 is filled and 1000 is taken once, although
        // OnTriggerStay arrives twice after the frame of the press.
        gun1.active = false;
        Input.Press("f");
        Frame();
        shop.gameObject.SendMessage("OnTriggerStay", player);
        shop.gameObject.SendMessage("OnTriggerStay", player);
        Assert.Equal(0, shop.ammo1.totalAmmo);
        Assert.Equal(500, shop.ammo2.totalAmmo);
        Assert.Equal(1500, shop.money);
    }

    [Fact]
    public void CountdownShowsMinutesAndSecondsThenTimesUp()
    {
        // 75.9 − 0.5 = 75.4 seconds left reads 1:15, whole minutes then whole seconds. The 76
        // second frame then takes the timer below zero.
        Add<JackpotTimer>("timer").timer = 75.9f;
        Assert.Contains("Label (100,100,200,100) Time Remaining : 1:15", Frame(0.5f));
        Assert.Contains("Label (100,100,200,100) Time's Up", Frame(76));
    }

    [Theory]
    [InlineData(typeof(MissionObjective1))]
    [InlineData(typeof(MissionObjective2))]
    [InlineData(typeof(MissionObjective4))]
    [InlineData(typeof(MissionObjective5))]
    [InlineData(typeof(MissionObjective6))]
    public void ObjectiveShowsForTimeToWaitOfScaledTime(Type script)
    {
        new GameObject("objective").AddComponent(script);
        // The text starts with a line break, which GUI.Draw prints as a backslash and n.
        Assert.Contains("BeginArea (100,100,300,200) \\nMission Objective :", Frame(1));
        Assert.Contains("Mission Objective", Frame(9.5f));
        // Start ran at 1 s, and the objective still shows at 10.5 s. With timeScale 0 this 5 s
        // frame adds no time, so it still shows. The next 0.5 s frame at scale 1 reaches 11 s,
        // where it is gone.
        Time.timeScale = 0;
        Assert.Contains("Mission Objective", Frame(5));
        Time.timeScale = 1;
        Assert.DoesNotContain("Mission Objective", Frame(0.5f));
    }

    [Theory]
    [InlineData(typeof(TextWindow1))]
    [InlineData(typeof(TextWindow2))]
    [InlineData(typeof(TextWindow3))]
    [InlineData(typeof(TextWindow4))]
    [InlineData(typeof(TextWindow5))]
    [InlineData(typeof(TextWindow6))]
    [InlineData(typeof(RajarbaghTextWindow))]
    public void CaptionShowsFor30Seconds(Type script)
    {
        new GameObject("caption").AddComponent(script);
        Assert.Contains("BeginArea (774,668,225,75) \\n", Frame(1));
        Assert.Contains("BeginArea", Frame(29.5f));
        // Start runs at 1 s. The caption is still shown at 30.5 s and gone at 31 s, 30 seconds
        // after Start.
        Assert.DoesNotContain("BeginArea", Frame(0.5f));
    }

    [Fact]
    public void FollowerHeadsForTheGoalAsItMoves()
    {
        var goal = new GameObject("goal").transform;
        var agent = Add<NavMeshAgent>("follower");
        agent.gameObject.AddComponent<FollowGoal>().goal = goal;
        goal.position = new Vector3(1, 2, 3);
        Frame();
        Assert.Equal(goal.position, agent.destination);
        goal.position = new Vector3(4, 5, 6);
        // Moving the goal between frames is enough for destination to follow it, so destination is
        // set every frame, not only once.
        Frame();
        Assert.Equal(goal.position, agent.destination);
    }

    [Fact]
    public void CursorIsHiddenAndItsTextureDrawnCentredOnThePointer()
    {
        Add<mousecursorScript>("cursor").yourCursor = new Texture2D { name = "cursor" };
        Event.current.mousePosition = new Vector2(100, 200);
        // A 32 × 32 texture centred on (100, 200) starts 16 to the left and 16 above, at (84,
        // 184).
        Assert.Contains("DrawTexture (84,184,32,32) cursor", Frame());
        Assert.False(Cursor.visible);
    }

    [Fact]
    public void TimedLoaderLoadsItsLevelIndexAfterTimeToWait()
    {
        Add<newsceneLoader>("loader").levelIndexToLoad = 3;
        Frame(1);
        // Start runs at 1 s. At 30.5 s nothing has loaded; at 31 s, 30 seconds on, index 3 loads.
        Assert.DoesNotContain("Loaded level", Frame(29.5f));
        Assert.Contains("Loaded level 3", Frame(0.5f));
        Assert.Equal(3, Application.loadedLevel);
    }

    [Theory]
    [InlineData(typeof(firstscenenew), "levelName1")]
    [InlineData(typeof(loadlevel), "levelName")]
    public void LoadingScreenLoadsTheNamedLevel(Type script, string field)
    {
        var screen = new GameObject("loading").AddComponent(script);
        // The two scripts name their level field differently, so it is set by reflection.
        script.GetField(field).SetValue(screen, "level2");
        Frame();
        Assert.Equal("level2", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(typeof(skip7marchhistory), "vashon")]
    [InlineData(typeof(skipKumira), "loadinglevel_2")]
    [InlineData(typeof(skipSearchlightHistory), "loadinglevel")]
    [InlineData(typeof(vashonSkipScript), "mainMenu")]
    [InlineData(typeof(vashonSkipScript1), "mainMenu")]
    [InlineData(typeof(skipsuvopur), "loadinglevel_3")]
    [InlineData(typeof(skipLevel4), "loadinglevel_4")]
    [InlineData(typeof(skiplevel5), "loadinglevel_5")]
    [InlineData(typeof(skiplevel6), "loadinglevel_6")]
    public void SkipButtonLoadsItsLevelOnAClickInsideIt(Type script, string level)
    {
        new GameObject("skip").AddComponent(script);
        // The button's rectangle is read from the printed Button line, so the test needs no
        // knowledge of each script's layout.
        var button = Regex.Match(Frame(), @"Button \((\d+),(\d+),(\d+),(\d+)\) Skip").Groups;
        // Click holds the mouse-up for the next frame only. (10, 10) lies outside the button, so
        // nothing loads.
        Input.Click(new Vector2(10, 10));
        Assert.DoesNotContain("Loaded level", Frame());
        // The centre, x + width / 2 and y + height / 2 in integer arithmetic, lies inside the
        // rectangle.
        Input.Click(new Vector2(int.Parse(button[1].Value) + int.Parse(button[3].Value) / 2,
            int.Parse(button[2].Value) + int.Parse(button[4].Value) / 2));
        Assert.Contains("Loaded level " + level, Frame());
        Assert.Equal(level, Application.loadedLevelName);
    }

    [Fact]
    public void FadeRisesToHalfAlphaHoldsTwoSecondsAndFadesOut()
    {
        var title = Add<GUITexture>("title");
        Add<GUITextureFader>("fader").guiObject = title;
        // Over twenty frames of 0.25 s, alpha rises 0.125 a frame, which is 0.5 a second, reaching
        // 0.5 after one second. It holds there for at least eight frames, two seconds, then falls
        // to 0.
        var alphas = Enumerable.Range(0, 20).Select(_ => { Frame(0.25f); return title.color.a; }).ToArray();
        Assert.Equal(new[] { 0.125f, 0.25f, 0.375f, 0.5f }, alphas.Take(4));
        Assert.Equal(0.5f, alphas.Max());
        Assert.True(alphas.Count(a => a == 0.5f) >= 8);
        Assert.Equal(0f, alphas.Last());
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void MenuButtonHoversThenBeepsAndLoadsOrQuits(bool quit)
    {
        var menu = Add<button>("menu");
        menu.levelToLoad = "level1";
        menu.QuitButton = quit;
        menu.soundhover = new AudioClip { name = "hover" };
        menu.beep = new AudioClip { name = "beep" };
        // OnMouseEnter plays the hover sound at once, with no frame, so the buffer is read
        // directly.
        menu.gameObject.SendMessage("OnMouseEnter");
        Assert.Contains("PlayOneShot hover", output.ToString());
        menu.gameObject.SendMessage("OnMouseUp");
        // The click comes at 0 s. At 0.25 s only the beep has played; at 0.375 s the level loads
        // or the game quits, so the delay ends between those two times.
        var beforeDelay = Frame(0.25f);
        Assert.Contains("PlayOneShot beep", beforeDelay);
        Assert.DoesNotContain("Loaded level", beforeDelay);
        Assert.DoesNotContain("Quit", beforeDelay);
        var after = Frame(0.125f);
        Assert.Contains(quit ? "Quit" : "Loaded level level1", after);
        Assert.DoesNotContain(quit ? "Loaded level" : "Quit", after);
    }

    [Fact]
    public void LifelineSpawnsTheQuizThatThenRuns()
    {
        // The prefab stays out of the scene, so its own quiz never runs; Instantiate copies the
        // button fields to the clone.
        var quiz = Engine.Prefab("randques").AddComponent<quizprocessjs>();
        quiz.btn1 = Add<Button>("btn1");
        quiz.btn2 = Add<Button>("btn2");
        quiz.btn3 = Add<Button>("btn3");
        quiz.btn4 = Add<Button>("btn4");
        Add<LifeLineIndicator>("lifeline").randques = quiz.gameObject;
        // Play still runs at timeScale 1 after the first frame. By the second frame the clone
        // exists and has paused time.
        Frame();
        Assert.Equal(1, Time.timeScale);
        Frame();
        Assert.Equal(0, Time.timeScale);
        Assert.True(GameObject.Find("randques(Clone)"));
    }

    [Theory]
    [InlineData(typeof(quizprocessjs), 2, 25)]
    [InlineData(typeof(quizprocessjs2), 2, 25)]
    [InlineData(typeof(quizprocessjs3), 2, 25)]
    [InlineData(typeof(quizprocessjs4), 2, 25)]
    [InlineData(typeof(quizprocessjs6), 2, 25)]
    [InlineData(typeof(quizprocessjs), 3, 0)]
    public void QuizPausesPlayAndAPickLocksItResumesAndPaysOnlyForBtn2(Type script, int pick, int gain)
    {
        var panel = new GameObject("quiz");
        dynamic quiz = panel.AddComponent(script);
        var buttons = Enumerable.Range(1, 4).Select(i => Add<Button>("btn" + i)).ToArray();
        quiz.btn1 = buttons[0];
        quiz.btn2 = buttons[1];
        quiz.btn3 = buttons[2];
        quiz.btn4 = buttons[3];
        // Health starts at 50: the right answer, btn2, gives 75, and a wrong one leaves 50.
        PlayerHealth.curHealth = 50;
        Frame();
        Assert.Equal(0, Time.timeScale);
        // onClick.Invoke stands for the click. Any pick locks all four buttons, sets btn2's
        // disabled colour to green and sets timeScale back to 1.
        buttons[pick - 1].onClick.Invoke();
        Assert.Equal(50 + gain, PlayerHealth.curHealth);
        Assert.All(buttons, b => Assert.False(b.interactable));
        Assert.Equal(Color.green, buttons[1].colors.disabledColor);
        Assert.Equal(1, Time.timeScale);
        // These frames only advance time because timeScale is 1 again. The panel is still there
        // 2.75 s after the pick and gone 3 s after it.
        Frame(2.75f);
        Assert.True(panel);
        Frame(0.25f);
        Assert.False(panel);
    }

    [Fact]
    public void ControllerTakesOnlyATaggedHealthPickup()
    {
        var player = Add<RennerixHealth>("player");
        var crate = new GameObject("crate");
        var pickup = new GameObject("pickup") { tag = "healthpickup" };
        PlayerHealth.curHealth = 50;
        // An untagged object is ignored. One tagged healthpickup is destroyed and adds 30, taking
        // health from 50 to 80.
        player.gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit { gameObject = crate });
        Assert.True(crate);
        Assert.Equal(50, PlayerHealth.curHealth);
        player.gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit { gameObject = pickup });
        Assert.False(pickup);
        Assert.Equal(80, PlayerHealth.curHealth);
    }

    [Theory]
    [InlineData(typeof(RennerixHealthBox))]
    [InlineData(typeof(RennerixHealthBox1))]
    public void HealthBoxIsTakenOnlyByTheFpcBelow91(Type script)
    {
        var box = new GameObject("box");
        box.AddComponent(script);
        var player = new GameObject("player") { tag = "FPC" }.AddComponent<Collider>();
        var enemy = Add<Collider>("enemy");
        // At 91 health the box stays. At 90 an untagged collider also leaves it, while the FPC
        // takes it and health goes to 100.
        PlayerHealth.curHealth = 91;
        box.SendMessage("OnTriggerEnter", player);
        Assert.True(box);
        PlayerHealth.curHealth = 90;
        box.SendMessage("OnTriggerEnter", enemy);
        Assert.True(box);
        Assert.Equal(90, PlayerHealth.curHealth);
        box.SendMessage("OnTriggerEnter", player);
        Assert.False(box);
        Assert.Equal(100, PlayerHealth.curHealth);
    }

    [Fact]
    public void VirtualButtonJDropsTheMineWhichRemovesOnlyTheShip()
    {
        var mine = Engine.Prefab("mine");
        mine.AddComponent<shipMineInstantiatorCollider>();
        var dropper = Add<shipGUIKey>("dropper");
        dropper.mine = mine;
        dropper.transform.position = new Vector3(1, 0, 2);
        // Without J the dropper stays. With J held through a frame, it drops a mine copy at its
        // own position, (1, 0, 2), and removes itself.
        Frame();
        Assert.True(dropper);
        CrossPlatformInputManager.SetButtonDown("J");
        Frame();
        // Virtual buttons stay down until SetButtonUp, unlike Input's just-pressed set, which each
        // frame clears.
        CrossPlatformInputManager.SetButtonUp("J");
        Assert.False(dropper.gameObject);
        var dropped = GameObject.Find("mine(Clone)");
        Assert.Equal(new Vector3(1, 0, 2), dropped.transform.position);

        var boat = new GameObject("boat");
        var ship = new GameObject("ship");
        // Neither object is tagged and they differ only in name: the boat survives and the ship is
        // removed.
        dropped.SendMessage("OnCollisionEnter", new Collision { gameObject = boat });
        Assert.True(boat);
        dropped.SendMessage("OnCollisionEnter", new Collision { gameObject = ship });
        Assert.False(ship);
    }

    [Fact]
    public void SwimAnimationAndSoundPlayWhileJIsHeld()
    {
        var swimmer = new GameObject("swimmer");
        var animation = swimmer.AddComponent<Animation>();
        var sound = swimmer.AddComponent<AudioSource>();
        sound.clip = new AudioClip { name = "splash" };
        swimmer.AddComponent<swimCode>();
        Frame();
        // Nothing plays before j is pressed. Two frames with j held print Play splash once, and
        // both the animation and the sound are still playing afterwards.
        Assert.False(sound.isPlaying);
        Input.Press("j");
        Assert.Single(Regex.Matches(Frame() + Frame(), "Play splash"));
        Input.Release("j");
        Assert.True(animation.IsPlaying("Swim Animation_Snorkel & Scuba_04"));
        Assert.True(sound.isPlaying);
    }

    [Fact]
    public void TankIsRemovedWhenItsControllerHitsADeyal()
    {
        var tank = Add<tankautodestory>("tank");
        // An untagged hit leaves the tank in place; a hit on an object tagged deyal removes its
        // whole GameObject.
        tank.gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit { gameObject = new GameObject("house") });
        Assert.True(tank);
        tank.gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit { gameObject = new GameObject("wall") { tag = "deyal" } });
        Assert.False(tank.gameObject);
    }
}
