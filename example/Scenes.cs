/*
 * Builds the game's two scenes in code and binds them to build indexes 0 and 1. The builders only
 * create objects and set fields, and Awake and Start wait for the first frame step, which visits
 * scripts in scene order, so the creation order here is the call order. Small helpers share the
 * recurring shapes: plain objects, physics bodies, runners, obstacles and spawners. Templates for
 * spawning are built like any other object and then pulled out of the scene with Engine.Prefab, so
 * they exist only as originals for copying. Wire gives each inspector-style Text or Sprite field
 * that is still null its own named object.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The game's two scenes as the editor would have saved them: every script on objects named and
/// tagged as the scripts look them up, fields set as the inspector would. The art is blank: each
/// sprite and clip is a placeholder with a name.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // Program loads index 0 at startup, so the splash must be registered there.
        SceneManager.Register(0, Splash);
        SceneManager.Register(1, Game);
    }

    static void Splash()
    {
        Make("Splash").AddComponent<LoadNextScene>();
    }

    // Objects are created in script execution order: SaveManager loads the saved rank before
    // MissionManager scales the goals, and MissionManager loads its slots before GameManager
    // checks them.
    static void Game()
    {
        GameObject player = Make("Player", "Player");
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<BoxCollider2D>();
        player.AddComponent<Animator>();
        player.AddComponent<PlayerController>();
        // The player is still at the origin when its children are made, so their x, y become local
        // offsets that follow the player when it moves.
        Make("HumanHop", "HumanHop", player, 1, 0).AddComponent<BoxCollider2D>();
        Make("Head", "Head", player, 0, 1).AddComponent<SpriteRenderer>();
        GameObject scythe = Make("Scythe", "Scythe", player, 1, 0);
        scythe.AddComponent<BoxCollider2D>();
        // Scythe and PetReaper start inactive. Because activeInHierarchy is false, the frame step,
        // contacts and tag lookups ignore them until something activates them.
        scythe.SetActive(false);
        GameObject petReaper = Make("PetReaper", "Untagged", player, -1, 1);
        petReaper.SetActive(false);
        // Children keep their local offsets, so after this move HumanHop sits at world (-3, -1)
        // and Head at (-4, 0).
        player.transform.position = new Vector2(-4, -1);
        Make("Ground", "Ground", null, 0, -2).AddComponent<BoxCollider2D>();

        GameObject startButton = Make("StartButton");
        startButton.AddComponent<Button>();
        startButton.AddComponent<Animator>();
        GameObject rewardsWindow = Make("RewardsWindow");
        rewardsWindow.SetActive(false);
        GameObject brainzToUI = Make("BrainzToUI");
        brainzToUI.AddComponent<ParticleSystem>();
        GameObject gameOverPanel = Make("GameOverPanel");
        gameOverPanel.SetActive(false);

        GameObject soundMgr = Make("SoundManager");
        soundMgr.AddComponent<AudioSource>();
        soundMgr.AddComponent<soundManager>().soundClip = Clips("button1", "button2", "button3", "switchHeads", "purchase", "star", "rankUp", "powerBubble", "gameOver1", "gameOver2", "gameOver3");
        GameObject audioMgr = Make("AudioManager");
        audioMgr.AddComponent<AudioSource>();
        audioMgr.AddComponent<AudioManager>().musicClip = Clips("menu", "tank", "gameplay1", "gameplay2");

        GameObject storeObject = Make("StoreManager");
        // Wire runs before the cost texts are written. Without it, the headNCost and gear Text
        // fields below would still be null and setting their text would throw.
        StoreManager store = Wire(storeObject.AddComponent<StoreManager>());
        store.player = player;
        store.scytheGameObj = scythe;
        store.petReaperGameObj = petReaper;
        store.soundMgr = soundMgr;
        // The loop makes sprites head0 to head20, but costs only for 1 to 20. The field is found
        // by its composed name: for i = 7 it reads head7Cost and writes "7".
        store.heads = new Sprite[21];
        for (int i = 0; i < store.heads.Length; i++)
        {
            store.heads[i] = new Sprite { name = "head" + i };
            if (i > 0)
            {
                ((Text)typeof(StoreManager).GetField("head" + i + "Cost").GetValue(store)).text = i.ToString();
            }
        }
        store.highJump.text = "250";
        store.doubleJump.text = "500";
        store.flightWings.text = "5000";
        store.scythe.text = "2500";
        store.petReaper.text = "3000";
        store.decayOrb.text = "1000";
        store.viralOrb.text = "1000";
        store.normalOrb.text = "0";
        // Each product id is the count plus "brainz". For 700, the object is Buy700Brainz with id
        // "700brainz". Every button's success and failure callbacks go to the same StoreManager.
        foreach (int brainz in new[] { 100, 700, 1500, 10000 })
        {
            IAPButton button = Make("Buy" + brainz + "Brainz").AddComponent<IAPButton>();
            button.productId = brainz + "brainz";
            button.onPurchaseComplete = store.Fulfill;
            button.onPurchaseFailed = store.PurchaseFail;
        }

        // SaveManager is given the store's GameObject, not the StoreManager script.
        Make("SaveManager").AddComponent<SaveManager>().storeObject = storeObject;

        GameObject missionObject = Make("MissionManager");
        Wire(missionObject.AddComponent<MissionManager>()).soundMgr = soundMgr;

        // Wire only fills Text and Sprite fields, so the object and number fields that follow are
        // set by hand.
        GameManager game = Wire(Make("GameManager").AddComponent<GameManager>());
        game.player = player;
        game.startButton = startButton;
        game.RewardsWindow = rewardsWindow;
        // The BrainzToUI script goes on the object that already holds the ParticleSystem, and
        // GameManager keeps a reference to the script.
        game.brainzScript = brainzToUI.AddComponent<BrainzToUI>();
        game.gameOvertext = gameOverPanel;
        game.missionManager = missionObject;
        game.scrollSpeed = -4f;
        game.missileSpeed = -6f;

        Wire(Make("StatisticsManager").AddComponent<StatisticsManager>());
        GameObject medal = Make("Medal");
        medal.AddComponent<Image>();
        Wire(medal.AddComponent<MedalManager>());
        GameObject stars = Make("Stars");
        stars.AddComponent<Image>();
        Wire(stars.AddComponent<UIStarManager>());
        GameObject hint = Make("Hint");
        hint.AddComponent<Text>();
        hint.AddComponent<HintJokeManager>();
        GameObject mute = Make("MuteButton");
        SpriteSwap swap = Wire(mute.AddComponent<SpriteSwap>());
        // The image starts with sprite1, which exists only because Wire created it on the line
        // before.
        mute.AddComponent<Image>().sprite = swap.sprite1;
        ButtonTriggerManager triggers = Make("TriggerButtons").AddComponent<ButtonTriggerManager>();
        triggers.triggerBehemoth = Make("BehemothButton").AddComponent<Button>();
        triggers.triggerWraith = Make("WraithButton").AddComponent<Button>();
        // Wire is left last here because it skips the button fields anyway: Button is neither Text
        // nor Sprite.
        Wire(triggers);

        GameObject sky = Make("Sky");
        sky.AddComponent<SpriteRenderer>();
        ColorChangeOverTime colours = sky.AddComponent<ColorChangeOverTime>();
        colours.StartColor = new Color(0.4f, 0.7f, 1f);
        colours.EndColor = new Color(0.9f, 0.4f, 0.2f);
        GameObject terrain = Make("Terrain");
        terrain.AddComponent<SpriteRenderer>();
        terrain.AddComponent<TerrainManager>().MidTerrains = new[] { new Sprite { name = "terrain1" }, new Sprite { name = "terrain2" }, new Sprite { name = "terrain3" } };
        GameObject background = Make("Background", "Scroller");
        background.AddComponent<Rigidbody2D>();
        background.AddComponent<ScrollingObject>().paralaxMod = 0.5f;

        // Human1 and Human2 stand in the scene from the start at x 12 and 16 on the player's row y
        // -1. Human3 below serves only as the spawner's template.
        Human(Make("Human1", "Human"), 12);
        Human(Make("Human2", "Human"), 16);

        GameObject missile = Body(Make("Missile", "DESTROYER"));
        missile.AddComponent<MissileManager>();
        // The counter zone is a child 2 units right of the missile, so every copy made from the
        // template carries its own.
        GameObject missileCounter = Make("MissileCounter", "Untagged", missile, 2, 0);
        missileCounter.AddComponent<BoxCollider2D>();
        missileCounter.AddComponent<MissileStatsCounter>();
        GameObject warning = Make("Warning");
        warning.AddComponent<WarningPositionManager>();
        // The light's reference to the missile stays valid after Engine.Prefab, because that call
        // only drops the object from the scene list.
        WarningManager launcher = Make("WarningLight", "Untagged", warning).AddComponent<WarningManager>();
        launcher.missile = missile;
        launcher.launchTime = 1f;
        // Obstacle returns objects already taken out of the scene, and Engine.Prefab(warning)
        // takes out Warning along with its WarningLight child.
        Spawner("ObstacleSpawner", 2f, Obstacle("Spikes", "SpikeCounter"), Obstacle("Tower", "TowerCounter"), Engine.Prefab(warning));
        Engine.Prefab(missile);
        // The random cycle steers away from its last two picks, so its pool needs three or more.
        GameObject[] bubbles = new GameObject[5];
        for (int i = 0; i < bubbles.Length; i++)
        {
            bubbles[i] = Body(Make("Bubble" + (i + 1)));
            bubbles[i].AddComponent<BubbleFloatBy>().bubbleSpeed = 1f;
            Engine.Prefab(bubbles[i]);
        }
        // randomCycle and isHuman are set after Spawner returns. No frame has run yet, so the
        // spawners' Awake and Start will see them.
        Spawner("BubbleSpawner", 3f, bubbles).randomCycle = true;
        Spawner("HumanSpawner", 4f, Engine.Prefab(Human(Make("Human3", "Human"), 14))).isHuman = true;
    }

    static GameObject Make(string name, string tag = "Untagged", GameObject parent = null, float x = 0, float y = 0)
    {
        GameObject go = new GameObject(name) { tag = tag };
        // The parent is set before the position, so the given x, y are world coordinates that
        // become an offset from the parent's current position.
        go.transform.parent = parent?.transform;
        go.transform.position = new Vector2(x, y);
        return go;
    }

    // Gives each unset public Text and Sprite field its own object or placeholder, named
    // after the field, as the inspector's references would.
    static T Wire<T>(T script) where T : Component
    {
        // GetFields with Instance and Public also returns inherited public fields of T.
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            // A field set before Wire runs is kept. A field set after Wire replaces what Wire
            // created.
            if (field.GetValue(script) != null)
            {
                continue;
            }
            if (field.FieldType == typeof(Text))
            {
                // Each Text gets its own root object named after its field. StoreManager's
                // highJump becomes an object "highJump", which "show highJump" can print.
                field.SetValue(script, Make(field.Name).AddComponent(field.FieldType));
            }
            else if (field.FieldType == typeof(Sprite))
            {
                field.SetValue(script, new Sprite { name = field.Name });
            }
        }
        return script;
    }

    static AudioClip[] Clips(params string[] names)
    {
        AudioClip[] clips = new AudioClip[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            clips[i] = new AudioClip { name = names[i] };
        }
        return clips;
    }

    /// <summary>
    /// Every body gets the same three parts: it moves by velocity each step, can take contacts and
    /// accepts animation triggers.
    /// </summary>
    static GameObject Body(GameObject go)
    {
        go.AddComponent<Rigidbody2D>();
        go.AddComponent<BoxCollider2D>();
        go.AddComponent<Animator>();
        return go;
    }

    static GameObject Human(GameObject human, float x)
    {
        Body(human).AddComponent<ParticleSystem>();
        human.AddComponent<SpriteRenderer>();
        HumanManager runner = human.AddComponent<HumanManager>();
        // The reset position and the start position are the same point, (x, -1).
        runner.resetPosition = new Vector2(x, -1);
        runner.runSpeed = -8f;
        human.transform.position = runner.resetPosition;
        return human;
    }

    // Obstacles scroll with the scenery (tag Scroller, so that StartGame sets them moving) and
    // carry the counter zone behind them that the player clears.
    static GameObject Obstacle(string name, string counterTag)
    {
        GameObject obstacle = Body(Make(name, "Scroller"));
        ObstacleBreakAnim breaks = obstacle.AddComponent<ObstacleBreakAnim>();
        breaks.canBeDestroyedBySuperform = true;
        breaks.canBeDestroyedByTank = true;
        obstacle.AddComponent<ScrollingObject>();
        // The counter is a child one unit right of the obstacle, tagged with its own name: Spikes
        // gets SpikeCounter tagged SpikeCounter.
        Make(counterTag, counterTag, obstacle, 1, 0).AddComponent<BoxCollider2D>();
        return Engine.Prefab(obstacle);
    }

    static SpawnPool Spawner(string name, float firstSpawn, params GameObject[] prefabs)
    {
        SpawnPool pool = Make(name, "Spawner").AddComponent<SpawnPool>();
        pool.PrefabArray = prefabs;
        pool.spawnRate = firstSpawn;
        return pool;
    }
}
