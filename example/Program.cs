// Does the Unity engine's part for each script: builds the objects a scene would hold, sets the
// fields, calls Awake, Update each frame and OnTriggerEnter, and steps the coroutines it returns.
using System;
using System.Collections;
using UnityEngine;

// Runs the scripts by hand for a short demo. A door gets two Update calls with the Use Key down.
// Each of two level exits has its coroutine stepped to the end. An AI path cell is given two
// colliders, a shell is updated until it is destroyed, and the default ammo count is printed.
// Player and MainCamera stay at the origin facing +z, so the button at (0, 0, 2) lies 2 units
// straight ahead at an angle of 0 degrees.
new GameObject("Player");
new GameObject("MainCamera");
Transform button = new GameObject().transform;
button.position = new Vector3(0, 0, 2);
GameObject doorObject = new GameObject();
Animation animation = doorObject.AddComponent<Animation>();
AudioSource audio = doorObject.AddComponent<AudioSource>();
DoorScript door = doorObject.AddComponent<DoorScript>();
door.openAnimationString = "DoorOpen";
door.closeAnimationString = "DoorClose";
door.openSound = new AudioClip { name = "door-open" };
door.closeSound = new AudioClip { name = "door-close" };
door.buttonTransform = button;
door.Awake();
// The key stays down for both passes of the loop, and isPlaying is reset at the start of each pass
// so that the clip from the previous pass counts as finished.
Input.buttonsDown.Add("Use Key");
for (int press = 0; press < 2; press++)
{
    animation.isPlaying = false;
    door.Update();
    Console.WriteLine($"Use Key at the button: open = {door.open}, clip {animation.clip}, sound {audio.played[press].name}");
}

// The calls are dynamic because MonoBehaviour declares no OnTriggerEnter, so each call binds at
// run time to the exit class's own method.
foreach (dynamic exit in new MonoBehaviour[] { new Level1_Unlocker(), new Level6_Unlocker() })
{
    IEnumerator run = exit.OnTriggerEnter(new GameObject("Player1").AddComponent<Collider>());
    // Each MoveNext runs the coroutine up to its next yield. The wait is only printed, never
    // slept, and Current is cast to WaitForSeconds.
    while (run.MoveNext())
    {
        Console.WriteLine($"waiting {((WaitForSeconds)run.Current).seconds} s");
    }
    Console.WriteLine($"{exit.GetType().Name}: SavedLevel1 = {PlayerPrefs.GetInt("SavedLevel1")}, SavedLevel6 = {PlayerPrefs.GetInt("SavedLevel6")}, scene loaded: {Application.loadedLevelName}");
}

AIpathCellScript cell = new GameObject().AddComponent<AIpathCellScript>();
// The constructor argument sets the tag and name is set separately, so the cell sees tag
// AIpathDoor for door A and Untagged for the crate.
cell.OnTriggerEnter(new GameObject("AIpathDoor") { name = "door A" }.AddComponent<Collider>());
cell.OnTriggerEnter(new GameObject("Untagged") { name = "crate" }.AddComponent<Collider>());
foreach (GameObject listed in cell.doors)
{
    Console.WriteLine($"AI path cell lists {listed.name}");
}

GameObject shell = new GameObject();
DestroyAfterTimeScript lifetime = shell.AddComponent<DestroyAfterTimeScript>();
lifetime.destroyAfterTimeRandomization = 10;
lifetime.Awake();
// With a deltaTime of 0.5 and one Update per pass, elapsed counts simulated seconds. The loop ends
// once Destroy makes shell test false through the stub's bool conversion.
Time.deltaTime = 0.5f;
float elapsed = 0;
while (shell)
{
    lifetime.Update();
    elapsed += Time.deltaTime;
}
Console.WriteLine($"Shell destroyed after {elapsed} s (lifetime {lifetime.destroyAfterTime:0.00} s)");

Console.WriteLine($"Ammo pickup holds {new GameObject().AddComponent<AmmoPickupScript>().ammoAmount} rounds");
