// One test a job of the game, run through the host's scenes and frames, then the branches they rest on.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// The tests share static state: the host's scene, Engine.objects, Time.timeScale, Application.quit
/// and the statics of charakter and distance. This is why parallel runs are disabled and Run resets
/// what it can before each load.
/// </summary>
public class JobTests {

    static GameObject Find (string name) => Host.Find (name);
    static int Count (string name) => Engine.objects.Count (o => o.name == name);
    static Vector2 Velocity (string name) => Find (name).GetComponent<Rigidbody2D> ().velocity;

    /// <summary>
    /// Resets come before Load so a value left by an earlier test, such as a timeScale of 0 after a
    /// pause, cannot leak in; each line then runs as one line of game input.
    /// </summary>
    static void Run (string scene, params string[] lines) {
        Time.timeScale = 1;
        charakter.jarak = 1;
        distance.DistanceRemaining = 1500;
        Host.Load (scene);
        foreach (var line in lines) Host.Run (line);
    }

    [Fact]
    public void SplashLoadsTheMenuAfterTwoSeconds () {
        // 'wait 1.96' is 1 + 98 = 99 frames, bringing Engine.time to 1.98. 'wait 0' adds the 100th
        // frame, reaching 2.00, which the test expects to be the first frame that switches to
        // Menu.
        Run ("Splash", "wait 1.96");
        Assert.Equal ("Splash", Host.scene);
        Host.Run ("wait 0");
        Assert.Equal ("Menu", Host.scene);
    }

    [Fact]
    public void LevelSelectLoadsTheLevelWithItsDistance () {
        Run ("Menu");
        // Setting timeScale to 0 first makes the expected 1f show that the button restores time as
        // well as loading the level.
        Time.timeScale = 0;
        Host.Run ("Levels lvl3");
        Assert.Equal (("level 3", 2500, 1f), (Host.scene, distance.DistanceRemaining, Time.timeScale));
    }

    [Fact]
    public void StoryButtonLoadsTheStory () {
        Run ("Menu", "Story story");
        Assert.Equal ("story", Host.scene);
    }

    [Fact]
    public void OptionsPanelIsHiddenThenShownAndHidden () {
        // One frame runs first so the Menu scripts' Start has run before the panel is checked.
        Run ("Menu", "wait 0");
        Assert.False (Find ("OptionsPanel").activeSelf);
        Host.Run ("Options ShowOptionsPanel");
        Assert.True (Find ("OptionsPanel").activeSelf);
        Host.Run ("Options HideOptionsPanel");
        Assert.False (Find ("OptionsPanel").activeSelf);
    }

    [Fact]
    public void ExitQuitsTheGame () {
        Application.quit = false;
        Run ("Menu", "Exit ExitGame");
        Assert.True (Application.quit);
        // Cleared again afterwards because the flag is static.
        Application.quit = false;
    }

    [Fact]
    public void StoryRunsItsCasesThenLoadsLevelOne () {
        var (log, stdout) = (new StringWriter (), Console.Out);
        Console.SetOut (log);
        // Frame counts from here: 'wait 2.96' is 149 frames (2.98 s), A and S take one each (3.02
        // s), and 'wait 12' adds 601 (15.04 s). Then 'wait 20' adds 1001 (35.06 s), 'wait 35' adds
        // 1751 (70.08 s) and 'wait 10' adds 501 (80.10 s).
        Run ("story", "wait 2.96");
        Assert.False (Find ("Texxttt").activeSelf);
        Host.Run ("A");
        Assert.True (Find ("Texxttt").activeSelf);
        // This reads the raw y field of the quaternion, not an angle, so it holds only if the
        // script writes 180 into that field.
        Assert.Equal (180f, Find ("player").transform.rotation.y);
        Host.Run ("S");
        Assert.Equal (Quaternion.identity, Find ("player").transform.rotation);
        Host.Run ("wait 12");
        Assert.Equal ("BOY : What is that???", Find ("Texxttt").GetComponent<Text> ().text);
        Assert.True (Find ("satan").activeSelf && Find ("kunti").activeSelf && Find ("jelangkung").activeSelf);
        Assert.True (Find ("player").GetComponent<Animator> ().bools["takut"]);
        Host.Run ("wait 20");
        Assert.Equal (180f, Find ("satan").transform.rotation.y);
        Host.Run ("wait 35");
        Assert.Equal (Quaternion.identity, Find ("satan").transform.rotation);
        Assert.Equal (-100f, Find ("player").GetComponent<storyline> ().movingposX);
        Assert.True (Find ("satan").transform.position.x < -6f);
        Host.Run ("wait 10");
        Assert.Equal ("level 1", Host.scene);
        // These come from the script's Debug.Log calls, which the stub writes to the captured
        // console.
        Assert.Contains ("a is pressed", log.ToString ());
        Assert.Contains ("storycase 16", log.ToString ());
        Console.SetOut (stdout);
    }

    [Fact]
    public void BoyWalksToHisPlaceAndStays () {
        Run ("story", "wait 0.5");
        // After 26 frames the boy has left x 8 but not reached -2.4. Fifty-one frames later he
        // must sit exactly on -2.4, which the stub's MoveTowards gives by returning the target
        // once it is within one step.
        Assert.InRange (Find ("player").transform.position.x, -2.3f, 7f);
        Host.Run ("wait 1");
        Assert.Equal (-2.4f, Find ("player").transform.position.x);
        Assert.True (Find ("player").GetComponent<Animator> ().bools["Stay"]);
    }

    [Fact]
    public void DistanceCountsDownToZeroThenTheFinishPanelShows () {
        Run ("level 1");
        distance.DistanceRemaining = 3;
        // DistanceRemaining is set after Load but before any frame, so the first frame counts down
        // from 3.
        Host.Run ("wait 0");
        Assert.Equal ("Distance : 2", Find ("Distance").GetComponent<Text> ().text);
        Assert.False (Find ("FinishPanel").activeSelf);
        Host.Run ("wait 1");
        // Expected to stop at 0 rather than go below it, and to freeze time.
        Assert.Equal ((0, 0f, true), (distance.DistanceRemaining, Time.timeScale, Find ("FinishPanel").activeSelf));
        Assert.Equal ("Distance : 0", Find ("Distance").GetComponent<Text> ().text);
    }

    [Fact]
    public void SpacePausesAndSpaceOrResumeGoesOn () {
        // 'wait 0' lets char's Start run before the Space line queues the key for the next frame.
        Run ("level 1", "wait 0", "Space");
        Assert.Equal ((0f, 0, true), (Time.timeScale, charakter.jarak, Find ("PausePanel").activeSelf));
        Host.Run ("Space");
        Assert.Equal ((1f, 1, false), (Time.timeScale, charakter.jarak, Find ("PausePanel").activeSelf));
        Host.Run ("Space");
        // Send only reaches active objects, so resume can only be sent while the pause panel
        // shows.
        Host.Run ("PausePanel resume");
        Assert.Equal ((1f, 1, false), (Time.timeScale, charakter.jarak, Find ("PausePanel").activeSelf));
    }

    [Fact]
    public void JumpOnlyFromTheGround () {
        Run ("level 1", "wait 0", "W");
        Assert.Equal (15f, Velocity ("char").y);
        Assert.True (Find ("char").GetComponent<Animator> ().bools["loncat"]);
        // The stub has no physics, so the jump velocity is cleared by hand; otherwise the 15
        // already there would hide whether a second W in the air jumps again.
        Find ("char").GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, 0);
        Host.Run ("W");
        Assert.Equal (0f, Velocity ("char").y);
        // With no third word, the method gets null for its collider argument.
        Host.Run ("char OnCollisionEnter2D");
        Assert.False (Find ("char").GetComponent<Animator> ().bools["loncat"]);
        Host.Run ("W");
        Assert.Equal (15f, Velocity ("char").y);
    }

    [Fact]
    public void GhostMovesAndEndsTheRunOnlyWhenItTouchesChar () {
        // By 1.02 s (51 frames) a ghost clone is expected to exist, and a trigger from ground's
        // collider must not end the run.
        Run ("level 1", "wait 1", "setan(Clone) OnTriggerEnter2D ground");
        Assert.Equal (-0.05f, Velocity ("setan(Clone)").x);
        Assert.Equal ((1f, 1, false), (Time.timeScale, charakter.jarak, Find ("GameOverPanel").activeSelf));
        Host.Run ("setan(Clone) OnTriggerEnter2D char");
        Assert.Equal ((0f, 0, true), (Time.timeScale, charakter.jarak, Find ("GameOverPanel").activeSelf));
        // After game over, pressing Space twice is expected to leave time stopped and the pause
        // panel hidden.
        Host.Run ("Space");
        Host.Run ("Space");
        Assert.Equal ((0f, 0, false), (Time.timeScale, charakter.jarak, Find ("PausePanel").activeSelf));
    }

    [Fact]
    public void RetryAfterTheGhostCountsTheDistanceDownAgain () {
        // GameOverPanel is active after the ghost's touch, so it can take lvl1. 'wait 0' is the
        // reloaded level's first frame, expected to count 1500 down to 1499.
        Run ("level 1", "wait 1", "setan(Clone) OnTriggerEnter2D char", "GameOverPanel lvl1", "wait 0");
        Assert.Equal (("level 1", 1499, 1f), (Host.scene, distance.DistanceRemaining, Time.timeScale));
    }

    [Fact]
    public void GhostsAppearEverySecondNearTheSpawner () {
        // Forty-nine frames reach 0.98 s with no ghost yet, and 51 more reach 2.00 s with two. The
        // spawner stands at x 10, y -3.
        Run ("level 1", "wait 0.96");
        Assert.Equal (0, Count ("setan(Clone)"));
        Host.Run ("wait 1");
        Assert.Equal (2, Count ("setan(Clone)"));
        var p = Find ("setan(Clone)").transform.position;
        Assert.InRange (p.x, 8f, 18f);
        Assert.Equal (-3f, p.y);
    }

    [Fact]
    public void SceneryAppearsEveryFiveSeconds () {
        Run ("level 1", "wait 1");
        Assert.Equal ((1, 1, 2), (Count ("awan(Clone)"), Count ("pohon(Clone)"), Count ("rumput(Clone)")));
        Assert.Contains (Find ("awan(Clone)").transform.position.y, new[] { 6.82f, 6.39f });
        Assert.Equal (-12.48f, Find ("pohon(Clone)").transform.position.x);
        // The order is that of Engine.objects, so the first rumput made must sit at -3.6 and the
        // second at -3.04.
        Assert.Equal (new[] { -3.6f, -3.04f }, Engine.objects.Where (o => o.name == "rumput(Clone)").Select (o => o.transform.position.y));
        Host.Run ("wait 5");
        Assert.Equal ((2, 2, 4), (Count ("awan(Clone)"), Count ("pohon(Clone)"), Count ("rumput(Clone)")));
    }

    [Fact]
    public void SceneryMovesAndGoes () {
        Run ("level 1", "wait 1");
        Assert.Equal ((1f, 0.01f, 5f, 1f, 1f), (Velocity ("awan(Clone)").x, Velocity ("bulan").x, Velocity ("ground").x, Velocity ("pohon(Clone)").x, Velocity ("rumput(Clone)").x));
        // A ghost's collider must leave char's velocity at 0, while char's own collider must set
        // it to 4.
        Host.Run ("ground OnTriggerEnter2D setan(Clone)");
        Assert.Equal (0f, Velocity ("char").x);
        Host.Run ("ground OnTriggerEnter2D char");
        Assert.Equal (4f, Velocity ("char").x);
        Host.Run ("awan(Clone) OnBecameInvisible");
        Host.Run ("ground OnBecameInvisible");
        // Destroy sets destroyAt to the current time, and the frame then adds 0.02 s, so both
        // objects are gone when the message's own Run returns.
        Assert.Equal ((0, 0), (Count ("awan(Clone)"), Count ("ground")));
        var first = new[] { Find ("pohon(Clone)"), Find ("rumput(Clone)") };
        // The four one-frame lines after 'wait 1' bring the count to 55 frames (1.10 s). Another
        // 741 frames take it to 15.92 s with the first tree and grass still there, and 6 more
        // (16.04 s) must see them removed.
        Host.Run ("wait 14.8");
        Assert.All (first, o => Assert.Contains (o, Engine.objects));
        Host.Run ("wait 0.1");
        Assert.All (first, o => Assert.DoesNotContain (o, Engine.objects));
    }
}
