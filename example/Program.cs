// Does Unity's part for one level, as a scene would: creates the level's objects, runs frames with
// the stand-in's frame step, holds input, delivers each trigger as the player reaches it, shakes
// the camera, and prints what happens.
using System;
using UnityEngine;

// Step length for the loop in Run; Run adds it up in float until it reaches the given seconds, so
// Run(0.5f) takes about 30 steps rather than a fixed count.
const float frame = 1f / 60;

// The AudioSource goes on first so PlaySFX's GetComponent finds it, and AddComponent runs
// SoundManager's Awake at once, which sets Ins before any trigger exists.
var sounds = new GameObject("SoundManager");
sounds.AddComponent<AudioSource>();
var soundManager = sounds.AddComponent<SoundManager>();
soundManager.coin = new AudioClip("coin");
soundManager.walltrap = new AudioClip("walltrap");
soundManager.bounce = new AudioClip("bounce");
soundManager.win = new AudioClip("win");

var camera = new GameObject("Main Camera");
camera.transform.localPosition = new Vector3(0, 0, -10);
var shaker = camera.AddComponent<CameraShaker>();
new GameObject("ResourceSvc").AddComponent<ResourceSvc>();

var guy = new GameObject("TheGuy") { tag = "Player" };
var body = guy.AddComponent<Rigidbody2D>();
var player = guy.AddComponent<Collider2D>();
guy.AddComponent<PlayerController>();
new GameObject("Level 19").AddComponent<Event19_1>();

var rock = new GameObject("Rock");
var rockBody = rock.AddComponent<Rigidbody2D>();
rock.transform.position = new Vector3(4, 6, 0);
var drop = Trigger<Event1_1>("Drop trap");
drop.IsSF = true;
drop.dropThing = rock;
var coin = Trigger<Coin>("Coin");
var wall = new GameObject("Wall");
wall.transform.position = new Vector3(12, 0, 0);
var slide = Trigger<Event1_2>("Sliding wall");
slide.MoveThingLeft = wall;
var finish = Trigger<Event_final>("Finish");

// The first frame runs Start on every script added so far, so PlayerController holds its
// Rigidbody2D before any input is set.
Run(frame);
Console.WriteLine("Level 19 reverses the input: right and Jump held");
Input.SetAxis("Horizontal", 1f);
// Input.EndFrame clears the press when the next frame ends, so Jump counts in one frame only,
// while the axis stays held.
Input.PressButton("Jump");
Run(frame);
Console.WriteLine($"TheGuy velocity {body.velocity}, gravity scale {body.gravityScale}");

foreach (var trigger in new MonoBehaviour[] { drop, coin, slide, finish })
{
    Console.WriteLine($"TheGuy reaches {trigger.gameObject.name}");
    // SendMessage calls OnTriggerEnter2D on each script of the trigger object, as a collision
    // would, with TheGuy's collider as the other.
    trigger.gameObject.SendMessage("OnTriggerEnter2D", player);
    Run(0.5f);
    Console.WriteLine($"  rock velocity {rockBody.velocity}, wall at {wall.transform.position}, "
        + $"coin shown {coin.gameObject.activeSelf}, finish shown {finish.gameObject.activeSelf}");
}

shaker.ShakeOnce(0.5f, 1f, 0.1f, 0.1f);
Run(0.25f);
Console.WriteLine($"Camera shaking at {camera.transform.localPosition}");
Run(0.5f);
Console.WriteLine($"Camera back at {camera.transform.localPosition}");

// The collider is added before the script, and the script's Awake runs inside AddComponent.
static T Trigger<T>(string name) where T : MonoBehaviour, new()
{
    var trigger = new GameObject(name);
    trigger.AddComponent<Collider2D>();
    return trigger.AddComponent<T>();
}

static void Run(float seconds)
{
    for (float time = 0f; time < seconds; time += frame)
    {
        Engine.Step(frame);
    }
}
