using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

// The rules, branches and error paths that the jobs rest on.
public class RuleTests : SceneTest
{
    /// <summary>
    /// Lifetime goals grow by rank band, e.g. distance 4500 at rank 3, 15000 at rank 8 and 375000
    /// at rank 50.
    /// </summary>
    [Theory]
    [InlineData(3, 1, "Total Distance Needed - 0 of 4500")]
    [InlineData(8, 2, "Total Humans Eaten - 0 of 550")]
    [InlineData(8, 4, "Total Missiles Dodged - 0 of 120")]
    [InlineData(8, 1, "Total Distance Needed - 0 of 15000")]
    [InlineData(15, 4, "Total Missiles Dodged - 0 of 255")]
    [InlineData(25, 2, "Total Humans Eaten - 0 of 1400")]
    [InlineData(35, 3, "Total Spikes Jumped - 0 of 1200")]
    [InlineData(45, 5, "Total Towers Ducked - 0 of 1770")]
    [InlineData(50, 1, "Total Distance Needed - 0 of 375000")]
    public void MissionGoalsScaleByRankBand(int rank, int lifetimeMission, string lifetimeText)
    {
        Game.Rank = rank;
        Missions.missionOne = 2;
        Missions.missionThree = lifetimeMission;
        Missions.MultiplyGoals();
        Missions.refreshMissionStatus();
        // The per-run goal is 10 × rank, e.g. 30 at rank 3.
        Assert.Equal("Brainz Eaten This Run - 0 of " + (10 * rank), Text("Mission1"));
        Assert.Equal(lifetimeText, Text("Mission3"));
    }

    [Fact]
    public void EachSlotsCheckSetsItsOwnFlag()
    {
        Missions.missionOne = 3;
        Missions.missionTwo = 2;
        Missions.missionThree = 4;
        Game.spikesClearedThisRun = 7;
        Game.missilesClearedTotal = 15;
        Missions.refreshMissionStatus();
        Assert.True(Missions.Mission1Complete);
        Assert.False(Missions.Mission2Complete);
        Assert.True(Missions.Mission3Complete);
        Assert.Equal("Complete! Tap Here for a Star!", Text("Mission1"));
        // Slot 3's missile goal is 15 here, so 15 dodged completes it.
        Assert.Equal("Total Missiles Dodged - 15 of 15", Text("Mission3"));

        // A power-up button only completes slot 2 when it matches that slot's mission and one is
        // in stock.
        Game.wellFedAvailable = 1;
        Missions.buttonCompleteWellFed();
        Assert.False(Missions.Mission2Complete);
        Missions.buttonCompleteSBehemoth();
        Assert.False(Missions.Mission2Complete);
        Game.startBehemoth = 1;
        Missions.buttonCompleteSBehemoth();
        Assert.True(Missions.Mission2Complete);
    }

    [Fact]
    public void ClaimingAnIncompleteSlotGivesNothing()
    {
        Missions.missionTwo = 5;
        Missions.CheckMission2Completion();
        Assert.Equal(0, Game.Stars);
        Assert.Equal(5, Missions.missionTwo);
    }

    [Fact]
    public void DyingKeepsAnUnbeatenBest()
    {
        Game.distanceBest = 500;
        Game.BrainzBest = 10;
        Game.StartGame();
        Game.brainzThisRun = 3;
        Frames(60);
        Touch("Player", "Spikes");
        Assert.Equal(500f, Game.distanceBest);
        // Neither best is saved, since neither 10 distance nor 3 brainz beat it.
        Assert.Equal(0f, PlayerPrefs.GetFloat("distanceBest"));
        Assert.Equal(0, PlayerPrefs.GetInt("BrainzBest"));
        // Sixty frames put about 10 distance on the run, and only that running total is saved.
        Assert.InRange(PlayerPrefs.GetFloat("distanceTotal"), 9.5f, 10.5f);
    }

    [Fact]
    public void EveryFifthDeathShowsAnAd()
    {
        // The fourth death shows no ad and the fifth does, paying 20 brainz.
        Game.playerDeathsTotal = 3;
        Game.StartGame();
        Touch("Player", "Spikes");
        Assert.False(Find("RewardsWindow").activeSelf);
        Game.StartGame();
        Touch("Player", "Spikes");
        Assert.True(Find("RewardsWindow").activeSelf);
        Assert.Equal(20, Game.BrainzAvailableTotal);
    }

    [Theory]
    [InlineData(ShowResult.Skipped)]
    [InlineData(ShowResult.Failed)]
    public void AnUnfinishedAdGivesNothing(ShowResult result)
    {
        Advertisement.result = result;
        Game.ShowRewardedAd();
        Assert.Equal(0, Game.BrainzAvailableTotal);
        Assert.False(Find("RewardsWindow").activeSelf);
    }

    [Fact]
    public void WellFedDoublesTheMultiplier()
    {
        Game.StartGame();
        Game.BrainMultiplier = 3;
        // Multiplier 3 gives 3 brainz, Well Fed doubles it to 6, and the total becomes 3 + 6 = 9.
        Touch("Player", "Human1");
        Assert.Equal(3, Game.brainzThisRun);
        Game.wellFed = true;
        Touch("Player", "Human2");
        Assert.Equal(9, Game.brainzThisRun);
        Assert.Equal(9, Game.BrainzAvailableTotal);
    }

    [Fact]
    public void NothingCountsOnceTheRunIsOver()
    {
        Game.StartGame();
        // After the tower ends the run, counters, jumps and missiles must all stay still.
        Find("Warning").transform.position = new Vector2(10, 1);
        Frames(70);
        Touch("Player", "Tower");
        Touch("Player", "SpikeCounter");
        Touch("Player", "TowerCounter");
        Touch("Player", "MissileCounter");
        Get<PlayerController>("Player").Jump();
        Assert.Equal(0, Game.spikesClearedTotal + Game.towersClearedTotal + Game.missilesClearedTotal + Game.jumpsTotal);
        Assert.Equal(0f, Get<Rigidbody2D>("Player").velocity.y);
        // The missile is gone only after one more frame.
        Frames(1);
        Assert.DoesNotContain(Engine.Objects, go => go.name == "Missile");
    }

    [Fact]
    public void PowerUpCountsNeverGoBelowZero()
    {
        // Negating at zero keeps the count at zero and saves nothing.
        Game.negateWraith();
        Game.negateSBehemoth();
        Game.negateWellFed();
        Assert.Equal(0, Game.startWraith + Game.startBehemoth + Game.wellFedAvailable);
        Assert.Equal("", PlayerPrefs.GetString("startWraith"));
    }

    [Fact]
    public void SpawnGapShortensByDistanceBand()
    {
        Game.StartGame();
        SpawnPool pool = Get<SpawnPool>("ObstacleSpawner");
        foreach ((float distance, float shortest) in new[] { (500f, 2f), (1500f, 1.5f), (2500f, 1.25f) })
        {
            List<float> gaps = new List<float>();
            for (int i = 0; i < 200; i++)
            {
                Game.distanceThisRun = distance;
                // Setting the timer to the rate forces a spawn on the next frame, which draws a
                // fresh gap.
                pool.timeSinceLastSpawned = pool.spawnRate;
                Frames(1);
                gaps.Add(pool.spawnRate);
            }
            // With 200 draws per band, the shortest gap lands within 0.25 of the band floor: 2 at
            // distance 500, 1.5 at 1500, 1.25 at 2500.
            Assert.InRange(gaps.Min(), shortest, shortest + 0.25f);
            // The longest gap stays between 5.5 and 6 in every band.
            Assert.InRange(gaps.Max(), 5.5f, 6f);
        }
    }

    [Fact]
    public void RandomCycleSteersAwayFromTheLastTwoPicks()
    {
        Game.StartGame();
        SpawnPool pool = Get<SpawnPool>("BubbleSpawner");
        List<int> picks = new List<int>();
        for (int i = 0; i < 300; i++)
        {
            pool.resetPositions();
            pool.timeSinceLastSpawned = pool.spawnRate;
            Frames(1);
            // Only the bubble just spawned sits above y -20 after resetPositions; the character
            // after "Bubble" maps names 1 to 5 onto picks 0 to 4.
            picks.Add(Engine.Objects.Single(go => go.GetComponent<BubbleFloatBy>() != null && go.transform.position.y > -20).name[6] - '1');
        }
        Assert.Equal(5, picks.Distinct().Count());
        // At least one pick must break a plain round-robin, so the cycle is not simply sequential.
        Assert.Contains(Enumerable.Range(1, 299), i => picks[i] != (picks[i - 1] + 1) % 5);
        for (int i = 2; i < picks.Count; i++)
        {
            // Past the end of the pool a pick shifts back onto slot 3 after slots 3 and 4, as written.
            bool shiftedBack = picks[i] == 3 && picks[i - 2] + picks[i - 1] == 7;
            Assert.True(shiftedBack || (picks[i] != picks[i - 1] && picks[i] != picks[i - 2]), string.Join(",", picks));
        }

        // A pool of two can't steer away from both last picks: its picks stay in the pool.
        SpawnPool pair = new GameObject("PairSpawner").AddComponent<SpawnPool>();
        pair.PrefabArray = pool.PrefabArray.Take(2).ToArray();
        pair.randomCycle = true;
        // A two-prefab pool must get through 100 spawns without throwing.
        for (int i = 0; i < 100; i++)
        {
            pair.timeSinceLastSpawned = pair.spawnRate;
            Frames(1);
        }
    }

    /// <summary>
    /// The pairs 5/6 and 48/49/50 sit on band edges.
    /// </summary>
    [Theory]
    [InlineData(5, "wood")]
    [InlineData(6, "stone")]
    [InlineData(11, "bronze")]
    [InlineData(21, "silver")]
    [InlineData(31, "gold")]
    [InlineData(48, "platinum")]
    [InlineData(49, "rainbow")]
    [InlineData(50, "brainz")]
    public void MedalFollowsRankBands(int rank, string medal)
    {
        Game.Rank = rank;
        Get<MedalManager>("Medal").UpdateMedal();
        Assert.Equal(medal, Get<Image>("Medal").sprite.name);
    }

    [Theory]
    [InlineData(3, "star3")]
    [InlineData(4, "noStars")]
    public void StarSpriteFollowsStars(int stars, string sprite)
    {
        Game.Stars = stars;
        Get<UIStarManager>("Stars").UpdateStars();
        Assert.Equal(sprite, Get<Image>("Stars").sprite.name);
    }

    [Fact]
    public void StoreRefusesShortBrainzAndSwitchesOwnedGearForFree()
    {
        Game.BrainzAvailableTotal = 600;
        Store.unlockflightWings(5000);
        Store.unlockhead20(700);
        // A refused purchase leaves the price text and the equipped head unchanged.
        Assert.Equal("5000", Text("flightWings"));
        Assert.False(Game.flightWings);
        Assert.False(Game.head20);
        Assert.Equal("head0", Get<SpriteRenderer>("Head").sprite.name);
        // 600 - 500 leaves 100, and buying owned gear again re-equips it at no cost.
        Store.unlockdoubleJump(500);
        Store.unlockNormalOrb(0);
        Store.unlockdoubleJump(500);
        Assert.Equal(100, Game.BrainzAvailableTotal);
        Assert.Equal("Equipped", Text("doubleJump"));
        Assert.Equal("Equipped", Text("normalOrb"));
    }

    [Fact]
    public void UnknownPaidProductAddsNothing()
    {
        IAPButton button = Get<IAPButton>("Buy100Brainz");
        // A paid product with an unrecognised id adds and saves nothing.
        button.productId = "5brainz";
        IAPButton.paid = true;
        button.Purchase();
        Assert.Equal(0, Game.BrainzAvailableTotal);
        Assert.Equal(0, PlayerPrefs.GetInt("brainz"));
    }

    [Fact]
    public void EquippedOrbSurvivesARestart()
    {
        Game.BrainzAvailableTotal = 2000;
        Store.unlockviralOrb(1000);
        // The last orb chosen is the one equipped after a restart, and re-selecting an owned orb
        // costs nothing.
        Store.unlockdecayingOrb(1000);
        Restart();
        Assert.True(Game.equippedDecayOrb);
        Assert.False(Game.equippedViralOrb);
        Store.unlockviralOrb(1000);
        Restart();
        Assert.True(Game.equippedViralOrb);
        Assert.False(Game.equippedDecayOrb);
    }

    [Fact]
    public void GearTextsDefaultToTheirCosts()
    {
        foreach (string name in new[] { "highJump", "doubleJump", "flightWings", "viralOrb", "decayOrb", "normalOrb" })
        {
            Get<Text>(name).text = "";
        }
        // Blank gear texts fall back to their costs.
        Store.LoadGearText();
        Assert.Equal("250 500 5000 1000 1000 0", string.Join(" ", Text("highJump"), Text("doubleJump"), Text("flightWings"), Text("viralOrb"), Text("decayOrb"), Text("normalOrb")));
    }

    [Fact]
    public void TriggerButtonsFollowTheirCounts()
    {
        ButtonTriggerManager triggers = Get<ButtonTriggerManager>("TriggerButtons");
        Game.triggerWraith = 2;
        triggers.checkCooldowns();
        Assert.False(Get<Button>("BehemothButton").interactable);
        Assert.True(Get<Button>("WraithButton").interactable);
        // The Wraith button stays off while the power is active and comes back within 730 frames.
        triggers.startedSuperpowered();
        Assert.False(Get<Button>("WraithButton").interactable);
        Frames(730);
        Assert.False(Get<Button>("BehemothButton").interactable);
        Assert.True(Get<Button>("WraithButton").interactable);
    }

    [Fact]
    public void AnEatenHumanComesBackPastTheLeftEdge()
    {
        Game.StartGame();
        Touch("Player", "Human1");
        // An eaten human stays hidden at x -49 and only comes back past x -50.
        Find("Human1").transform.position = new Vector2(-49, -1);
        Frames(1);
        Assert.False(Get<SpriteRenderer>("Human1").enabled);
        Find("Human1").transform.position = new Vector2(-51, -1);
        Frames(1);
        Assert.True(Get<SpriteRenderer>("Human1").enabled);
        Assert.True(Get<BoxCollider2D>("Human1").enabled);
        // It respawns at x 11 to 12, moving left at 7.5 to 8.75.
        Assert.InRange(Find("Human1").transform.position.x, 11f, 12f);
        Assert.InRange(Get<Rigidbody2D>("Human1").velocity.x, -8.75f, -7.5f);
    }

    [Fact]
    public void BubblePopsOnceAndReArmsOffScreen()
    {
        Game.StartGame();
        Touch("Player", "Bubble1");
        Assert.Equal("Pop", Get<Animator>("Bubble1").lastTrigger);
        // A popped bubble no longer triggers until it is re-armed off screen.
        Assert.False(Engine.Trigger(Find("Player"), Find("Bubble1")));
        Find("Bubble1").transform.position = new Vector2(10, 0);
        Frames(1);
        Assert.True(Get<Animator>("Bubble1").GetBool("Bubble"));
        Touch("Player", "Bubble1");
    }

    [Fact]
    public void GearSetsTheJumps()
    {
        Game.StartGame();
        PlayerController player = Get<PlayerController>("Player");
        // Double jump ignores the third jump, flight counts all five, and high jump allows one.
        player.gearDoubleJump();
        player.Jump();
        player.Jump();
        player.Jump();
        Assert.Equal(2, Game.jumpsThisRun);
        Assert.Equal(player.jumpForce, Get<Rigidbody2D>("Player").velocity.y);
        player.gearFlight();
        for (int i = 0; i < 5; i++)
        {
            player.Jump();
        }
        Assert.Equal(7, Game.jumpsThisRun);
        player.gearHighJump();
        player.Jump();
        player.Jump();
        Assert.Equal(8, Game.jumpsThisRun);
        Assert.Equal(player.highJumpForce, Get<Rigidbody2D>("Player").velocity.y);
    }

    [Fact]
    public void ThePlayerDiesOnceUntilRevived()
    {
        Game.StartGame();
        PlayerController player = Get<PlayerController>("Player");
        player.Jump();
        Frames(30);
        Touch("Player", "Tower");
        // Clearing gameOver alone is not a revive, so the spike touch and the jump count nothing.
        Game.gameOver = false;
        Touch("Player", "Spikes");
        player.Jump();
        Assert.Equal(1, Game.playerDeathsTotal);
        Assert.Equal(0, Game.jumpsThisRun);

        Game.StartGame();
        // StartGame puts the player back at y -1.
        Assert.Equal(-1f, Find("Player").transform.position.y);
        player.Jump();
        Assert.Equal(1, Game.jumpsThisRun);
        Touch("Player", "Spikes");
        Assert.Equal(2, Game.playerDeathsTotal);
    }
}
