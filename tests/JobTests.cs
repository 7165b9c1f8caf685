using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One short test a job of the job list, through the scene as the example host builds it.
public class JobTests : SceneTest
{
    [Fact]
    public void SplashLoadsTheGameAfterFiveSeconds()
    {
        SceneManager.LoadScene(0);
        // At 1/60 s a frame, 295 frames stop just short of five seconds, and 305 pass it.
        Frames(295);
        Assert.Contains(Engine.Objects, go => go.name == "Splash");
        Frames(10);
        Assert.DoesNotContain(Engine.Objects, go => go.name == "Splash");
        Assert.NotNull(GameManager.instance);
        Assert.Equal("Missionz - Rank 1", Text("MissionRank"));
    }

    [Fact]
    public void MenuOnLoadDrawsSavesAndShowsMissions()
    {
        // The three slots are drawn at load in the ranges 1 to 5, 1 to 8 and 1 to 5.
        Assert.InRange(PlayerPrefs.GetInt("missionOne"), 1, 5);
        Assert.InRange(PlayerPrefs.GetInt("missionTwo"), 1, 8);
        Assert.InRange(PlayerPrefs.GetInt("missionThree"), 1, 5);
        Assert.Equal(PlayerPrefs.GetInt("missionOne"), Missions.missionOne);
        Assert.NotEqual("", Text("Mission1"));
        Assert.NotEqual("", Text("Mission2"));
        Assert.NotEqual("", Text("Mission3"));
        Assert.Equal("Missionz - Rank 1", Text("MissionRank"));
        Assert.Equal("menu", Get<AudioSource>("AudioManager").clip.name);
        Assert.True(Get<AudioSource>("AudioManager").isPlaying);
        Assert.NotEqual("", Text("Hint"));
        Assert.True(Game.gameOver);
    }

    [Fact]
    public void StartingARunResetsTheScene()
    {
        Game.StartGame();
        Get<PlayerController>("Player").Jump();
        Frames(60);
        Touch("Player", "Spikes");
        Assert.True(Find("GameOverPanel").activeSelf);

        Game.StartGame();
        Get<AudioManager>("AudioManager").RandomGameplayMusic();
        Assert.False(Game.gameOver);
        Assert.False(Find("GameOverPanel").activeSelf);
        // The reset parks Spikes at y -25.
        Assert.Equal(-25f, Find("Spikes").transform.position.y);
        Assert.True(Get<Rigidbody2D>("Human1").velocity.x < 0);
        // This is the scroll speed of -4 times Background's paralaxMod of 0.5.
        Assert.Equal(-2f, Get<Rigidbody2D>("Background").velocity.x);
        Assert.Equal("Run", Get<Animator>("Player").lastTrigger);
        Assert.Equal(-1f, Find("Player").transform.position.y);
        Assert.Equal(0f, Get<Rigidbody2D>("Player").velocity.y);
        Assert.StartsWith("gameplay", Get<AudioSource>("AudioManager").clip.name);
    }

    [Fact]
    public void RunningMovesTheSceneAndLaunchesMissiles()
    {
        Game.StartGame();
        Frames(150);
        // 150 frames are 2.5 s. Distance grows by ten a second, so it reads 25, printed with a
        // leading space.
        Assert.Equal(" 25", Text("distanceThisRunText"));
        Assert.True(Find("Background").transform.position.x < -4);
        // Spikes spawned at 2 s and has been scrolling left since.
        Assert.InRange(Find("Spikes").transform.position.x, 0f, 11f);
        Assert.True(Get<Rigidbody2D>("Spikes").velocity.x < 0);
        Color sky = Get<SpriteRenderer>("Sky").color;

        Find("Warning").transform.position = new Vector2(10, 1);
        // 70 frames are just over the warning light's one-second launchTime.
        Frames(70);
        Assert.NotEqual(sky, Get<SpriteRenderer>("Sky").color);
        // 220 frames in all come to about 3.67 s, so the bubble spawner, first due at 3 s, has let
        // out exactly one bubble.
        Assert.Equal(1, Engine.Objects.Count(go => go.GetComponent<BubbleFloatBy>() != null && go.transform.position.y > -20));
        Assert.Equal(-30f, Find("Warning").transform.position.y);
        Assert.Equal(-6f, Get<Rigidbody2D>("Missile").velocity.x);
    }

    [Fact]
    public void JumpingCountsAndLandingRestores()
    {
        Game.StartGame();
        PlayerController player = Get<PlayerController>("Player");
        player.Jump();
        Assert.Equal(player.jumpForce, Get<Rigidbody2D>("Player").velocity.y);
        // A second jump in the air is not counted without a double jump. Landing on Ground allows
        // the next jump.
        player.Jump();
        Assert.Equal(1, Game.jumpsThisRun);
        Engine.Collide(Find("Player"), Find("Ground"));
        player.Jump();
        Assert.Equal(2, Game.jumpsThisRun);
        Assert.Equal(2, PlayerPrefs.GetInt("jumpsTotal"));
    }

    [Fact]
    public void EatingAHumanEarnsBrainz()
    {
        Game.StartGame();
        Touch("Player", "Human1");
        Assert.Equal(1, Game.brainzThisRun);
        Assert.Equal(" 1", Text("brainzThisRunText"));
        Assert.Equal(1, Get<ParticleSystem>("BrainzToUI").plays);
        Assert.Equal(1, Get<ParticleSystem>("Human1").plays);
        Assert.False(Get<SpriteRenderer>("Human1").enabled);
        // The eaten human's collider is off, so a second contact finds none.
        Assert.False(Engine.Trigger(Find("Player"), Find("Human1")));
        Find("Scythe").SetActive(true);
        Touch("Scythe", "Human2");
        Assert.Equal(2, Game.BrainzAvailableTotal);
        Assert.Equal(2, PlayerPrefs.GetInt("humansTotal"));
    }

    [Fact]
    public void ClearingObstaclesCountsEachOnce()
    {
        Game.StartGame();
        Find("Warning").transform.position = new Vector2(10, 1);
        Frames(70);
        Touch("Player", "MissileCounter");
        // The counter's collider turns off at the first contact, so each zone is counted once.
        Assert.False(Engine.Trigger(Find("Player"), Find("MissileCounter")));
        Touch("Player", "SpikeCounter");
        Touch("Player", "TowerCounter");
        Assert.Equal(1, Game.missilesClearedThisRun);
        Assert.Equal(1, PlayerPrefs.GetInt("missilesClearedTotal"));
        Assert.Equal(1, PlayerPrefs.GetInt("spikesClearedTotal"));
        Assert.Equal(1, PlayerPrefs.GetInt("towersClearedTotal"));
    }

    [Fact]
    public void DyingSavesTheRunAndShowsGameOver()
    {
        Missions.missionOne = 2;
        Missions.missionTwo = 1;
        Missions.missionThree = 2;
        Game.StartGame();
        Frames(60);
        Touch("Player", "Human1");
        Find("Warning").transform.position = new Vector2(10, 1);
        Frames(70);
        Touch("Player", "Missile");
        Assert.True(Game.gameOver);
        Assert.True(Find("GameOverPanel").activeSelf);
        Assert.Equal("GameOver", Get<Animator>("StartButton").lastTrigger);
        Assert.Equal("Death", Get<Animator>("Player").lastTrigger);
        Assert.Equal(1, PlayerPrefs.GetInt("brainz"));
        Assert.Equal(1, PlayerPrefs.GetInt("BrainzBest"));
        // 60 + 70 frames are about 2.17 s, which gives about 21.7 units.
        Assert.InRange(PlayerPrefs.GetFloat("distanceBest"), 21f, 22f);
        Assert.Equal(1, PlayerPrefs.GetInt("playerDeathsTotal"));
        Assert.Equal("Complete! Tap Here for a Star!", Text("Mission2"));
        // The run counters are cleared once they have been saved.
        Assert.Equal(0, Game.brainzThisRun);
        Assert.Equal(0f, Game.distanceThisRun);
        Assert.False(Find("RewardsWindow").activeSelf);
    }

    [Fact]
    public void AFinishedAdGivesBrainz()
    {
        Game.ShowRewardedAd();
        Assert.Equal(20, Game.BrainzAvailableTotal);
        Assert.True(Find("RewardsWindow").activeSelf);
    }

    [Fact]
    public void ClaimingMissionStarsRanksUp()
    {
        Missions.missionOne = 1;
        Game.distanceThisRun = 100;
        Missions.refreshMissionStatus();
        Assert.Equal("Complete! Tap Here for a Star!", Text("Mission1"));
        Missions.CheckMission1Completion();
        Assert.Equal("You Earned A Star!", Text("Mission1"));
        Assert.Equal("star", Get<AudioSource>("SoundManager").clip.name);
        Assert.Equal(1, PlayerPrefs.GetInt("Stars"));
        // A claimed slot reads 0 until the next run draws a new goal.
        Assert.Equal(0, Missions.missionOne);
        Game.StartGame();
        Assert.InRange(Missions.missionOne, 1, 5);

        // With two stars held, claiming one more ranks up and sets the count back to 0.
        Game.Stars = 2;
        Missions.missionThree = 2;
        Game.humansEatenTotal = 50;
        Missions.refreshMissionStatus();
        Missions.CheckMission3Completion();
        Assert.Equal("RANK UP! CONGRATULATIONS!", Text("Mission3"));
        Assert.Equal("rankUp", Get<AudioSource>("SoundManager").clip.name);
        Assert.Equal(2, Game.Rank);
        Assert.Equal(0, Game.Stars);
        Assert.Equal(2, PlayerPrefs.GetInt("Rank"));
        Assert.Equal("Missionz - Rank 2", Text("MissionRank"));
        Missions.missionThree = 2;
        Missions.refreshMissionStatus();
        // At rank 2, the same kind of goal asks for 100 humans.
        Assert.Equal("Total Humans Eaten - 50 of 100", Text("Mission3"));
    }

    [Fact]
    public void StartMenuPowerUpsAreUsedUp()
    {
        Game.startBehemoth = 1;
        Game.negateSBehemoth();
        Game.negateSBehemoth();
        Assert.Equal(0, Game.startBehemoth);
        Assert.Equal(0, PlayerPrefs.GetInt("startBehemoth"));
        Game.enableWellFed();
        Assert.False(Game.wellFed);
        Game.wellFedAvailable = 1;
        Game.enableWellFed();
        Game.negateWellFed();
        Assert.True(Game.wellFed);
        Assert.Equal(0, PlayerPrefs.GetInt("wellFedAvailable"));
    }

    [Fact]
    public void TriggerButtonsCoolDown()
    {
        Game.triggerBehemoth = 1;
        ButtonTriggerManager triggers = Get<ButtonTriggerManager>("TriggerButtons");
        triggers.CooldownWraith();
        Assert.False(Get<Button>("BehemothButton").interactable);
        Assert.False(Get<Button>("WraithButton").interactable);
        Frames(30);
        Assert.Equal("6", Text("countdownA"));
        Frames(700);
        Assert.Equal(" ", Text("countdownB"));
        Assert.True(Get<Button>("BehemothButton").interactable);
        Assert.False(Get<Button>("WraithButton").interactable);
    }

    [Fact]
    public void StoreSellsPowerUps()
    {
        Game.BrainzAvailableTotal = 100;
        Store.unlocktriggerWraith(60);
        // 100 - 60 leaves 40, which is too little for the second purchase.
        Store.unlockstartBehemoth(60);
        Assert.Equal(1, Game.triggerWraith);
        Assert.Equal(0, Game.startBehemoth);
        Assert.Equal(40, PlayerPrefs.GetInt("brainz"));
        Assert.Equal(1, PlayerPrefs.GetInt("triggerWraith"));
        Assert.Equal("purchase", Get<AudioSource>("SoundManager").clip.name);
        Store.powerupQuantitiesUpdate();
        Store.startQuantitiesUpdate();
        Assert.Equal("x 1", Text("triggerWraith"));
        Assert.Equal("Owned: 0", Text("behemothQuantity"));
    }

    [Fact]
    public void StoreSellsAndEquipsGear()
    {
        Game.BrainzAvailableTotal = 7000;
        Store.unlockdoubleJump(500);
        Store.unlockhighJump(250);
        Store.unlockscythe(2500);
        Store.unlockPetReaper(3000);
        Assert.Equal("Owned", Text("doubleJump"));
        // Buying highJump after doubleJump equips highJump and leaves doubleJump only owned.
        Assert.Equal("Equipped", Text("highJump"));
        Assert.Equal("Equipped", Text("scythe"));
        Assert.True(Find("Scythe").activeSelf);
        Assert.True(Find("PetReaper").activeSelf);
        Assert.Equal("Equipped", Text("petReaper"));
        // 7000 - 500 - 250 - 2500 - 3000 = 750.
        Assert.Equal(750, Game.BrainzAvailableTotal);
        Game.StartGame();
        Get<PlayerController>("Player").Jump();
        Assert.Equal(Get<PlayerController>("Player").highJumpForce, Get<Rigidbody2D>("Player").velocity.y);

        Restart();
        Assert.True(Game.highJump);
        Assert.True(Find("Scythe").activeSelf);
        // After a restart, the gear text stays as it was until LoadGearText runs.
        Assert.Equal("Owned", Text("highJump"));
        Store.LoadGearText();
        Assert.Equal("Equipped", Text("highJump"));
        Assert.Equal("Owned", Text("doubleJump"));
        Assert.Equal("5000", Text("flightWings"));
    }

    [Fact]
    public void StoreSellsAndSwitchesHeads()
    {
        Game.BrainzAvailableTotal = 100;
        Store.unlockhead2(20);
        Store.unlockhead5(50);
        Assert.Equal("head5", Get<SpriteRenderer>("Head").sprite.name);
        Assert.Equal("Owned", Text("head2Cost"));
        Assert.Equal("Equipped", Text("head5Cost"));
        // Buying an owned head again switches to it without charging: 100 - 20 - 50 = 30.
        Store.unlockhead2(20);
        Assert.Equal("head2", Get<SpriteRenderer>("Head").sprite.name);
        Assert.Equal("switchHeads", Get<AudioSource>("SoundManager").clip.name);
        Assert.Equal(30, Game.BrainzAvailableTotal);

        Restart();
        Assert.Equal("head2", Get<SpriteRenderer>("Head").sprite.name);
        Assert.True(Game.head5);
        Assert.Equal(30, Game.BrainzAvailableTotal);
    }

    [Fact]
    public void BuyingBrainzIsRefusedByTheStoreUnlessPaid()
    {
        // While unpaid, the purchase is refused and nothing is added.
        Get<IAPButton>("Buy700Brainz").Purchase();
        Assert.Equal(0, Game.BrainzAvailableTotal);
        IAPButton.paid = true;
        Get<IAPButton>("Buy700Brainz").Purchase();
        Get<IAPButton>("Buy10000Brainz").Purchase();
        // 700 + 10000 = 10700.
        Assert.Equal(10700, Game.BrainzAvailableTotal);
        Assert.Equal(10700, PlayerPrefs.GetInt("brainz"));
    }

    [Fact]
    public void TheNextStartLoadsWhatWasSaved()
    {
        Game.StartGame();
        Frames(120);
        Touch("Player", "Human1");
        Touch("Player", "SpikeCounter");
        Touch("Player", "Spikes");
        int missionTwo = Missions.missionTwo;

        Restart();
        Assert.Equal(1, Game.BrainzAvailableTotal);
        Assert.Equal(1, Game.humansEatenTotal);
        Assert.Equal(1, Game.spikesClearedTotal);
        Assert.Equal(1, Game.playerDeathsTotal);
        Assert.InRange(Game.distanceBest, 19.5f, 20.5f);
        Assert.Equal(" 20", Text("distanceBestText"));
        Assert.Equal(missionTwo, Missions.missionTwo);
    }

    [Fact]
    public void StatisticsShowLifetimeTotals()
    {
        Game.jumpsTotal = 12;
        Game.distanceTotal = 1234.6f;
        Game.Rank = 4;
        Get<StatisticsManager>("StatisticsManager").UpdateStatistics();
        Assert.Equal("12", Text("jumps"));
        // 1234.6 is shown rounded to 1235.
        Assert.Equal("1235", Text("distanceBestTotal"));
        Assert.Equal("4", Text("currentRank"));
        Assert.Equal("0", Text("playerDeaths"));
    }

    [Fact]
    public void MedalAndStarsFollowRankAndStars()
    {
        Game.Rank = 7;
        Game.Stars = 2;
        Get<MedalManager>("Medal").UpdateMedal();
        Get<UIStarManager>("Stars").UpdateStars();
        Assert.Equal("stone", Get<Image>("Medal").sprite.name);
        Assert.Equal("star2", Get<Image>("Stars").sprite.name);
    }

    [Fact]
    public void MusicAndSoundsPlayTheirClips()
    {
        AudioManager music = Get<AudioManager>("AudioManager");
        AudioSource musicSource = Get<AudioSource>("AudioManager");
        music.TankMusic();
        Assert.Equal("tank", musicSource.clip.name);
        music.MuteMusic();
        Assert.True(musicSource.mute);
        music.MuteMusic();
        Assert.False(musicSource.mute);

        soundManager sound = Get<soundManager>("SoundManager");
        AudioSource soundSource = Get<AudioSource>("SoundManager");
        sound.SoundPowerBubble();
        Assert.Equal("powerBubble", soundSource.clip.name);
        sound.SoundGameOver();
        Assert.StartsWith("gameOver", soundSource.clip.name);
        sound.SoundButtonPress();
        Assert.StartsWith("button", soundSource.clip.name);
        Assert.True(soundSource.isPlaying);
        sound.MuteSound();
        Assert.True(soundSource.mute);
        Assert.False(musicSource.mute);
    }

    [Fact]
    public void SmallScreenPartsWork()
    {
        string hint = Text("Hint");
        // The new hint is random and can repeat, so up to 20 draws are tried.
        for (int i = 0; i < 20 && Text("Hint") == hint; i++)
        {
            Get<HintJokeManager>("Hint").RandomizeText();
        }
        Assert.NotEqual(hint, Text("Hint"));

        Get<SpriteSwap>("MuteButton").SwapImage();
        Assert.Equal("sprite2", Get<Image>("MuteButton").sprite.name);
        Get<SpriteSwap>("MuteButton").SwapImage();
        Assert.Equal("sprite1", Get<Image>("MuteButton").sprite.name);

        Get<TerrainManager>("Terrain").SwitchSprite();
        Assert.StartsWith("terrain", Get<SpriteRenderer>("Terrain").sprite.name);

        Game.StartGame();
        Find("Warning").transform.position = new Vector2(10, 1);
        Frames(70);
        Touch("Missile", "Tower");
        Assert.Equal("Destroyed", Get<Animator>("Tower").lastTrigger);
        // Moved to x -11, the tower gets its Active flag back within one frame.
        Find("Tower").transform.position = new Vector2(-11, 0);
        Frames(1);
        Assert.True(Get<Animator>("Tower").GetBool("Active"));
        // The tank's contact reads the tank's own flag.
        Get<ObstacleBreakAnim>("Tower").canBeDestroyedBySuperform = false;
        new GameObject("Tank") { tag = "Mutation" }.AddComponent<BoxCollider2D>();
        Touch("Tank", "Tower");
        Assert.False(Get<Animator>("Tower").GetBool("Active"));

        Find("Player").transform.position = new Vector2(-3, 2);
        Frames(1);
        // BrainzToUI follows the player's height.
        Assert.Equal(2f, Find("BrainzToUI").transform.position.y);
    }
}
