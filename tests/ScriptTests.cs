using System;
using System.Collections;
using UnityEngine;
using Xunit;

// The stand-in's scene, PlayerPrefs and Input are static and shared by all tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
    /// <summary>
    /// xUnit makes a new instance for every test, so this reset runs before each one.
    /// </summary>
    public ScriptTests()
    {
        GameObject.scene.Clear();
        PlayerPrefs.DeleteAll();
        Input.buttonsDown.Clear();
        Application.loadedLevelName = null;
    }

    static Collider Enters(string tag)
    {
        return new GameObject(tag).AddComponent<Collider>();
    }

    /// <summary>
    /// Components are added before the script and Awake is called by hand, because nothing here
    /// plays the engine's part.
    /// </summary>
    static DoorScript Door(bool open, Transform button)
    {
        GameObject go = new GameObject();
        go.AddComponent<Animation>();
        go.AddComponent<AudioSource>();
        DoorScript door = go.AddComponent<DoorScript>();
        door.open = open;
        door.openAnimationString = "Open";
        door.closeAnimationString = "Close";
        door.openSound = new AudioClip();
        door.closeSound = new AudioClip();
        door.buttonTransform = button;
        door.Awake();
        return door;
    }

    [Fact]
    public void UseKeyAimedAtTheButtonOpensAndClosesTheDoor()
    {
        Transform player = new GameObject("Player").transform;
        Transform camera = new GameObject("MainCamera").transform;
        Transform button = new GameObject().transform;
        button.position = new Vector3(0.5f, 0, 2);
        // A door built already open is expected to have started the Open clip in Awake.
        Assert.Equal("Open", Door(true, button).GetComponent<Animation>().clip);

        DoorScript door = Door(false, button);
        Animation animation = door.GetComponent<Animation>();
        AudioSource audio = door.GetComponent<AudioSource>();
        door.Update();
        Assert.False(door.open);
        // The key is never released after this, so every later Update sees it down.
        Input.buttonsDown.Add("Use Key");
        door.Update();
        Assert.True(door.open);
        Assert.Equal("Open", animation.clip);
        Assert.Same(door.openSound, audio.played[0]);
        // Right after opening, while the clip still counts as playing, another Update must leave
        // the door open.
        door.Update();
        Assert.True(door.open);

        animation.isPlaying = false;
        // The player is 5 units back on z, so the distance to the button is sqrt(0.25 + 25), about
        // 5.02, and the door is expected not to toggle.
        player.position = new Vector3(0, 0, -3);
        door.Update();
        camera.position = player.position = new Vector3(0, 0, 1);
        // Now 1.12 units away but facing +x: the button lies at (0.5, 0, 1) from the camera, about
        // 63 degrees off forward, and the single sound shows nothing played.
        camera.forward = new Vector3(1, 0, 0);
        door.Update();
        Assert.True(door.open);
        Assert.Single(audio.played);

        // Facing +z, the button is about 27 degrees off forward, so this press is expected to
        // close the door.
        camera.forward = new Vector3(0, 0, 1);
        door.Update();
        Assert.False(door.open);
        Assert.Equal("Close", animation.clip);
        Assert.Same(door.closeSound, audio.played[1]);
    }

    [Theory]
    [InlineData(typeof(Level1_Unlocker), 1, "MainMenu")]
    [InlineData(typeof(Level2_Unlocker), 2, "MainMenu")]
    [InlineData(typeof(Level3_Unlocker), 3, "MainMenu")]
    [InlineData(typeof(Level4_Unlocker), 4, "MainMenu")]
    [InlineData(typeof(Level5_Unlocker), 5, "MainMenu")]
    [InlineData(typeof(Level6_Unlocker), 6, "win")]
    public void LevelExitSavesTheLevelThenLoadsTheNextScene(Type exitType, int level, string scene)
    {
        dynamic exit = Activator.CreateInstance(exitType);
        // A tag other than Player1 must end the coroutine at once without saving anything.
        IEnumerator run = exit.OnTriggerEnter(Enters("Enemy"));
        Assert.False(run.MoveNext());
        Assert.Equal(0, PlayerPrefs.GetInt("SavedLevel" + level));

        run = exit.OnTriggerEnter(Enters("Player1"));
        // The level is expected to be saved before the first yield, and the scene to load only on
        // the next step, after the 2 second wait.
        Assert.True(run.MoveNext());
        Assert.Equal(level, PlayerPrefs.GetInt("SavedLevel" + level));
        Assert.Equal(2f, Assert.IsType<WaitForSeconds>(run.Current).seconds);
        Assert.Null(Application.loadedLevelName);
        Assert.False(run.MoveNext());
        Assert.Equal(scene, Application.loadedLevelName);
    }

    [Fact]
    public void AIpathCellListsTheDoorsThatEnterIt()
    {
        AIpathCellScript cell = new GameObject().AddComponent<AIpathCellScript>();
        Collider door = Enters("AIpathDoor");
        cell.OnTriggerEnter(door);
        cell.OnTriggerEnter(Enters("Wall"));
        // Only the collider tagged AIpathDoor is listed, stored as its GameObject.
        Assert.Same(door.gameObject, Assert.Single(cell.doors));
    }

    [Fact]
    public void ObjectIsDestroyedOnceItsLifetimeHasPassed()
    {
        GameObject go = new GameObject("Shell");
        DestroyAfterTimeScript script = go.AddComponent<DestroyAfterTimeScript>();
        script.destroyAfterTimeRandomization = 10;
        script.Awake();
        float lifetime = script.destroyAfterTime;
        // The asserts expect a lifetime from 30 to 40 seconds that is not exactly 30.
        Assert.InRange(lifetime, 30, 40);
        Assert.NotEqual(30, lifetime);

        Time.deltaTime = 1;
        int frames = 0;
        // Each Update advances by a deltaTime of 1, so a lifetime of 33.4 is expected to take 34
        // frames, its ceiling.
        while (go)
        {
            script.Update();
            frames++;
        }
        Assert.Equal(Math.Ceiling(lifetime), frames);
    }
}
