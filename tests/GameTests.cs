/*
 * Checks the game scripts with xUnit on the stubbed engine, building a few objects per test and
 * driving them with Engine.Frame, or with direct SendMessage calls in place of physics. The
 * constructor resets shared statics before every test: loading a scene drops all objects and
 * coroutines, PlayerPrefs is emptied, and GoldMgr is re-initialised from the empty prefs. Helpers
 * build a player ball, a jewel with a model child, and capture console output so printed logs can
 * be checked.
 */
using System;
using System.IO;
using System.Linq;
using Params;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The game keeps singletons and saved prefs in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    public GameTests()
    {
        SceneManager.LoadScene("test");
        PlayerPrefs.DeleteAll();
        // Runs after DeleteAll so gold does not carry over from an earlier test.
        GoldMgr.Instance.Init();
    }

    static T Add<T>(string name = "object") where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    static string Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        // The real writer is put back in finally, so a throwing action cannot leave the console
        // captured for later tests.
        try { action(); } finally { Console.SetOut(console); }
        return output.ToString();
    }

    player Player()
    {
        // Layer 8 plus a Collider; the trigger tests hand over this collider, while a collider on
        // an ordinary object is expected to be ignored.
        player ball = Add<player>("ball");
        ball.gameObject.layer = Layer.Player;
        ball.gameObject.AddComponent<Collider>();
        return ball;
    }

    [Fact]
    public void CameraClosesTwoPercentOfTheHeightGapAStepUntilThePlayerDies()
    {
        player ball = Player();
        Camera camera = Add<Camera>("camera");
        camera.transform.position = new Vector3(1, 5, 2);
        CameraFollow follow = camera.gameObject.AddComponent<CameraFollow>();
        follow.Target = ball.transform;
        // Runs before the ball moves, so the 5-unit height difference seen then is what the
        // numbers below build on.
        Engine.Frame();
        ball.transform.position = new Vector3(3, -10, 0);
        Engine.Frame();
        Assert.Equal("(1.00, 4.80, 2.00)", camera.transform.position.ToString());
        ball.state = PlayerState.Die;
        Engine.Frame();
        Assert.Equal(4.8f, camera.transform.position.y, 4);
        follow.RestartPos(new Vector3(0, -20, 0));
        Assert.Equal("(1.00, -15.00, 2.00)", camera.transform.position.ToString());
    }

    [Fact]
    public void PillarTurnsOnlyWhilePlaying()
    {
        SceneControl control = Add<SceneControl>();
        CenterPillar pillar = Add<CenterPillar>();
        Engine.Frame();
        Assert.Equal(Quaternion.identity, pillar.transform.rotation);
        control.isPlaying = true;
        Engine.Frame();
        // Only the y part is compared, to 5 decimals, since the two rotations reach it by
        // different float steps.
        Assert.Equal(Quaternion.Euler(new Vector3(0, -1.6f, 0)).y, pillar.transform.rotation.y, 5);
        pillar.ChangeSpeed(40);
        Engine.Frame();
        Assert.Equal(Quaternion.Euler(new Vector3(0, -0.8f, 0)).y, pillar.transform.rotation.y, 5);
        pillar.ResetAngle(new Vector3(0, 90, 0));
        Assert.Equal(Quaternion.Euler(new Vector3(0, 90, 0)), pillar.transform.rotation);
    }

    [Fact]
    public void LevelColourIsReadOneAheadAndSkyByIndex()
    {
        RoadMgr road = Add<RoadMgr>();
        SceneControl control = Add<SceneControl>();
        Camera camera = Add<Camera>();
        camera.gameObject.AddComponent<CameraFollow>();
        EnvironmentMgr env = Add<EnvironmentMgr>();
        Color[] colours = { new Color(1, 0, 0), new Color(0, 1, 0), new Color(0, 0, 1) };
        env.envSets = colours.Select(c => new EnvSet { cameraColor = c }).ToList();
        env.envSkySet = colours.Select(c => new EnvSkySet { skyM = new Material() }).ToList();
        env.skyBox = camera.gameObject.AddComponent<Skybox>();

        Assert.Equal(colours[1], env.GetLevelColor(0));
        road.curRoadIndex = 1;
        env.SetCurLevelColor();
        env.SetCurLevelSky();
        Assert.Equal(colours[2], camera.backgroundColor);
        Assert.Same(env.envSkySet[1].skyM, env.skyBox.material);
        road.curRoadIndex = 3;
        env.SetCurLevelColor();
        env.SetCurLevelSky();
        Assert.Equal(colours[2], camera.backgroundColor);
        Assert.Same(env.envSkySet[1].skyM, env.skyBox.material);
        control.historyMaxLevel = 0;
        // Cleared first so the same-reference check proves SetMaxLevelSky assigned sky 1.
        env.skyBox.material = null;
        env.SetMaxLevelSky();
        Assert.Same(env.envSkySet[1].skyM, env.skyBox.material);
    }

    [Fact]
    public void ExitDialogAsksForAnAdvertEachOpening()
    {
        GameObject dlg = new GameObject("exit") { activeSelf = false };
        ExitGameDlg exit = dlg.AddComponent<ExitGameDlg>();
        string log = Output(() =>
        {
            dlg.SetActive(true);
            exit.HandleOnClickNo();
            dlg.SetActive(true);
        });
        // Splitting on the text gives one more piece than it has matches, hence the - 1.
        Assert.Equal(2, log.Split("ShowAd quit").Length - 1);
        exit.HandleOnClickNo();
        Assert.False(dlg.activeSelf);
        Assert.Contains("Application.Quit", Output(exit.HandleOnclickYes));
    }

    [Fact]
    public void GoldIsSavedAndNeverOverspent()
    {
        GoldMgr.Instance.AddGold(5);
        Assert.False(GoldMgr.Instance.SpendGold(6));
        Assert.Equal(5, GoldMgr.Instance.GetCoin);
        Assert.True(GoldMgr.Instance.SpendGold(5));
        Assert.Equal(0, GoldMgr.Instance.GetCoin);
        GoldMgr.Instance.AddGold(7);
        GoldMgr.Instance.Init();
        Assert.Equal(7, GoldMgr.Instance.GetCoin);
    }

    JewelTrigger Jewel()
    {
        // The model child is what the jewel hides once taken.
        JewelTrigger jewel = Add<JewelTrigger>("jewel");
        jewel.mode = new GameObject("model");
        jewel.mode.transform.SetParent(jewel.transform);
        return jewel;
    }

    [Fact]
    public void JewelPaysThePlayerOnce()
    {
        player ball = Player();
        SoundManager sound = Add<SoundManager>();
        sound.audioSource = sound.gameObject.AddComponent<AudioSource>();
        sound.clips = new[] { new AudioClip { name = "eatJewel" } };
        JewelTrigger jewel = Jewel();
        // Two trigger messages from the same ball must pay once: one eatJewel sound, 1 gold, 1 on
        // the ball's tally, model hidden.
        string log = Output(() =>
        {
            jewel.gameObject.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
            jewel.gameObject.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
        });
        Assert.Single(log.Split('\n'), l => l.Contains("PlayOneShot eatJewel"));
        Assert.Equal(1, GoldMgr.Instance.GetCoin);
        Assert.Equal(1, ball.coinTrigger);
        Assert.False(jewel.mode.activeSelf);

        JewelTrigger other = Jewel();
        // Add<Collider>() sits on a fresh object with layer 0, so this jewel keeps its model and
        // pays nothing.
        other.gameObject.SendMessage("OnTriggerEnter", Add<Collider>());
        Assert.Equal(1, GoldMgr.Instance.GetCoin);
        Assert.True(other.mode.activeSelf);
    }

    [Fact]
    public void JewelRoadShowsExactlyOneSpawnersJewel()
    {
        GameObject road = new GameObject("road");
        GameObject[] jewels = new GameObject[3];
        for (int i = 0; i < jewels.Length; i++)
        {
            Spawner spawner = Add<Spawner>();
            spawner.transform.SetParent(road.transform);
            spawner.spawnObject = jewels[i] = new GameObject("jewels") { activeSelf = false };
        }
        road.AddComponent<JewelRoadMgr>();
        Assert.Single(jewels, j => j.activeSelf);
    }

    [Fact]
    public void ObstacleKillsOnlyThePlayerAndOnlyOnce()
    {
        player ball = Player();
        SceneControl control = Add<SceneControl>();
        control.isPlaying = true;
        Obstacle obstacle = Add<Obstacle>();
        obstacle.gameObject.SendMessage("OnTriggerEnter", Add<Collider>());
        Assert.Equal(PlayerState.Idle, ball.state);
        obstacle.gameObject.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
        Assert.Equal(PlayerState.Die, ball.state);
        Assert.False(control.isPlaying);
        ball.state = PlayerState.Idle;
        obstacle.gameObject.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
        Assert.Equal(PlayerState.Idle, ball.state);
    }

    [Fact]
    public void SkinTableParsesRowsAndKeepsTheLaterOfARepeatedIndex()
    {
        SkinConfig config = new SkinConfig { table = new TextAsset("0,0,Ball,icon0,0,0\n\n1,100,Red,icon1,0,0\n1,200,Blue,icon2,1,3\n") };
        config.Deserialize();
        Assert.Equal(3, config.GetSkinNum());
        SkinItemInfo blue = config.GetSkinInfo(1);
        Assert.Equal((200, "Blue", "icon2", SkinType.Level, 3), (blue.price, blue.itemName, blue.itemIcon, blue.skinType, blue.levelIndex));
        Assert.Null(config.GetSkinInfo(9));
        config.table = new TextAsset("0,0,Ball");
        Assert.Throws<ArgumentOutOfRangeException>(config.Deserialize);
    }

    [Fact]
    public void ParamsGiveBackTheirKindAndRefuseOthers()
    {
        Vector3 v = new Vector3(1, 2, 3);
        object o = new object();
        Action del = () => { };
        Sprite sprite = new Sprite();
        Assert.Equal(3, Factory.Create(3).GetInt());
        Assert.True(Factory.Create(true).GetBool());
        Assert.Equal("s", Factory.Create("s").GetString());
        Assert.Equal(v, Factory.Create(v).GetVector3());
        Assert.Same(o, Factory.Create(o).Getobject());
        Assert.Same(del, Factory.Create(del).GetDel());
        Assert.Same(sprite, Factory.Create(sprite).GetSprite());
        // The (object) cast picks the object overload at compile time, so this param is of the
        // object kind though it holds a string, and GetString throws.
        Assert.Throws<NotImplementedException>(() => Factory.Create((object)"s").GetString());
    }

    [Fact]
    public void EmptySceneLoadsTheGame()
    {
        Add<EmptyScene>();
        Engine.Frame();
        Assert.Equal("game", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void ClickLogsThePosition()
    {
        NewBehaviourScript script = Add<NewBehaviourScript>();
        script.tf = script.transform;
        script.tf.position = new Vector3(1, 2, 3);
        Assert.DoesNotContain("fater", Output(() => Engine.Frame()));
        Assert.Contains("fater position + (1.00, 2.00, 3.00)", Output(() => Engine.Frame(click: true)));
    }

    [Fact]
    public void LaunchShowsTheStartScreenOnceLoadedAndFlagsOnlyTheFirstLaunch()
    {
        PlayerPrefs.SetInt("Key_GoldCount", 12);
        PlayerPrefs.SetInt("Key_HistoryMaxLevel", 3);
        foreach (bool first in new[] { true, false })
        {
            SceneManager.LoadScene("game");
            // Cleared so the length check proves this pass loaded the flags again;
            // Data/SkinConfig.csv gives 5 skins, id 4 named Star.
            SkinMgr.Instance.skinStatus = null;
            Add<SceneControl>();
            Launch launch = Add<Launch>();
            launch.sceneStart = new GameObject("start") { activeSelf = false };
            launch._skinConfig = new SkinConfig { table = Table("SkinConfig") };
            launch._skinImageConfig = new SkinImageConfig { table = Table("SkinImageConfig") };
            // At most 10 frames for Launch to show the start screen, unlike the example's
            // unbounded wait.
            for (int i = 0; i < 10 && !launch.sceneStart.activeSelf; i++) Engine.Frame();
            Assert.True(launch.sceneStart.activeSelf);
            Assert.Equal(5, SkinMgr.Instance.skinStatus.Length);
            Assert.Equal(first, Launch.isFirstEnterGame);
        }
        Assert.Equal(12, GoldMgr.Instance.GetCoin);
        Assert.Equal(3, SceneControl.Instance.historyMaxLevel);
        Assert.Equal("Star", Launch.Instance._skinConfig.GetSkinInfo(4).itemName);
    }

    static TextAsset Table(string name) => new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Data", name + ".csv")));
}
