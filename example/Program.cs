// Does the engine's part: starts the first scene, lays out "game" as the editor's scene holds it,
// runs its frames, and plays as the player and the physics engine would.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

class Program
{
    /// <summary>
    /// Creates a named child of parent placed at world (0, y, -2); SetParent runs first, so the
    /// assignment sets a world position that the stub converts into the parent's space.
    /// </summary>
    static GameObject Child(string name, GameObject parent, float y = 0)
    {
        GameObject o = new GameObject(name);
        o.transform.SetParent(parent.transform);
        o.transform.position = new Vector3(0, y, -2);
        return o;
    }

    /// <summary>
    /// Loads Data/&lt;name&gt;.csv from the program's own folder as a TextAsset; File.ReadAllText
    /// throws if the file is missing.
    /// </summary>
    static TextAsset Table(string name) => new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Data", name + ".csv")));

    static void Main()
    {
        new GameObject("EmptyScene").AddComponent<EmptyScene>();
        // One frame lets EmptyScene start; its test shows the active scene becomes "game", and the
        // stub's LoadScene clears the object list, so the tree built below is all later frames
        // see.
        Engine.Frame();
        if (SceneManager.GetActiveScene().name != "game") return;

        GameObject root = new GameObject("game");
        Launch launch = Child("Launch", root).AddComponent<Launch>();
        launch.sceneStart = Child("SceneStart", root);
        // Starts hidden: the loop further down counts frames until Launch shows it.
        launch.sceneStart.SetActive(false);
        launch._skinConfig = new SkinConfig { table = Table("SkinConfig") };
        launch._skinImageConfig = new SkinImageConfig { table = Table("SkinImageConfig") };
        Child("SceneControl", root).AddComponent<SceneControl>();
        Child("RoadMgr", root).AddComponent<RoadMgr>();

        GameObject camera = Child("Camera", root, 5);
        camera.AddComponent<Camera>();
        EnvironmentMgr env = Child("EnvironmentMgr", root).AddComponent<EnvironmentMgr>();
        env.envSets = new List<EnvSet> { new EnvSet { cameraColor = Color.white }, new EnvSet { cameraColor = new Color(0.5f, 0.7f, 1) } };
        env.envSkySet = new List<EnvSkySet> { new EnvSkySet { skyM = new Material() }, new EnvSkySet { skyM = new Material() } };
        env.skyBox = camera.AddComponent<Skybox>();

        GameObject ball = Child("Ball", root);
        ball.layer = Layer.Player;
        // The Collider is what the loop below passes to OnTriggerEnter, standing in for the
        // physics engine's contact report.
        ball.AddComponent<Collider>();
        ball.AddComponent<player>();
        CameraFollow follow = camera.AddComponent<CameraFollow>();
        follow.Target = ball.transform;
        follow.father = root.transform;
        GameObject pillar = Child("CenterPillar", root);
        pillar.AddComponent<CenterPillar>();

        SoundManager sound = Child("SoundManager", root).AddComponent<SoundManager>();
        sound.audioSource = sound.gameObject.AddComponent<AudioSource>();
        sound.clips = new[] { new AudioClip { name = "eatJewel" } };

        // The jewel road hangs under the pillar at world y -2, with three spawners whose jewels
        // start hidden.
        GameObject road = Child("JewelRoad", pillar, -2);
        for (int i = 0; i < 3; i++)
        {
            Spawner spawner = Child("Spawner" + i, road, -2).AddComponent<Spawner>();
            spawner.spawnObject = Child("Jewel" + i, spawner.gameObject, -2);
            spawner.spawnObject.SetActive(false);
            spawner.spawnObject.AddComponent<JewelTrigger>().mode = Child("Model", spawner.spawnObject, -2);
        }
        // Added only after the spawners exist, because adding it picks the jewel to show at once
        // (the jewel-road test sees one shown with no frame run).
        road.AddComponent<JewelRoadMgr>();
        Obstacle obstacle = Child("Obstacle", pillar, -4).AddComponent<Obstacle>();
        GameObject exit = Child("ExitGameDlg", root);
        exit.SetActive(false);
        ExitGameDlg dlg = exit.AddComponent<ExitGameDlg>();
        Child("RankPanel", root).AddComponent<RankPanel>();
        Child("NewBehaviourScript", root).AddComponent<NewBehaviourScript>().tf = root.transform;

        int frames = 0;
        // Has no frame limit, so it spins forever if the start screen is never shown.
        for (; !launch.sceneStart.activeSelf; frames++) Engine.Frame();
        Console.WriteLine($"first launch: {Launch.isFirstEnterGame}; start screen shown after {frames} frames");

        SceneControl.Instance.isPlaying = true;
        // false skips inactive objects, so element 0 is the trigger of the one jewel JewelRoadMgr
        // showed; the obstacle sits at world y -4.
        Component[] hits = { road.transform.GetComponentsInChildren<JewelTrigger>(false)[0], obstacle };
        for (frames = 0; player.Instance.state != PlayerState.Die; frames++)
        {
            float before = ball.transform.position.y;
            // Drops the ball 0.1 a frame from y 0, standing in for gravity.
            ball.transform.position = new Vector3(0, before - 0.1f, -2);
            // Frame 10 holds the mouse button, so NewBehaviourScript prints root's position once.
            Engine.Frame(click: frames == 10);
            foreach (Component hit in hits)
            {
                float y = hit.transform.position.y;
                // A trigger fires on the one step where the ball goes from above its height to at
                // or below it, as entering it would; the obstacle at -4 kills the ball, and the
                // loop has no other way out.
                if (before > y && ball.transform.position.y <= y) hit.gameObject.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
            }
        }
        Console.WriteLine($"after {frames} frames: pillar rotation {pillar.transform.rotation}, camera height {camera.transform.position.y:F2}");
        Console.WriteLine($"gold {GoldMgr.Instance.GetCoin}, player {player.Instance.state}");

        // Reopened before each button because No closes the dialog; Yes then ends with
        // Application.Quit, which the stub only prints.
        exit.SetActive(true);
        dlg.HandleOnClickNo();
        exit.SetActive(true);
        dlg.HandleOnclickYes();
    }
}
