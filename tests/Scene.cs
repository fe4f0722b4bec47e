/*
 * Builds each test's scene: the constructor sends console output to a buffer, empties the engine's
 * static state, adds the SoundManager and TheGuy, and runs one frame so their Start calls are
 * done. Helpers then make triggers and pieces, send entries, step whole frames, and count the
 * sound lines the AudioSource prints.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One level as a scene holds it: the SoundManager with its clips and TheGuy, run in frames of
/// 1/64 s. The sound stand-in's output is read back to see which clips played.
/// </summary>
public abstract class Scene : IDisposable
{
    /// <summary>
    /// 1/64 is exact in binary, so Run(0.25f) is exactly 16 frames and the clock adds up without
    /// rounding.
    /// </summary>
    protected const float Frame = 1f / 64;
    private readonly TextWriter console = Console.Out;
    private readonly StringWriter output = new StringWriter();
    protected readonly Collider2D player;

    protected Scene()
    {
        Console.SetOut(output);
        // Engine and Input are static and shared by every test, so each scene starts at frame 0
        // with no objects left over from the last test.
        Engine.Clear();
        var sounds = new GameObject("SoundManager");
        sounds.AddComponent<AudioSource>();
        var manager = sounds.AddComponent<SoundManager>();
        manager.coin = new AudioClip("coin");
        manager.walltrap = new AudioClip("walltrap");
        manager.bounce = new AudioClip("bounce");
        manager.win = new AudioClip("win");
        var guy = new GameObject("TheGuy") { tag = "Player" };
        guy.AddComponent<Rigidbody2D>();
        player = guy.AddComponent<Collider2D>();
        guy.AddComponent<PlayerController>();
        Run(Frame);
    }

    public void Dispose() => Console.SetOut(console);

    protected static void Run(float seconds)
    {
        // Rounds to a whole frame count: 0.375 s gives 24 steps and 1 s gives 64.
        for (int i = 0; i < Math.Round(seconds / Frame); i++)
        {
            Engine.Step(Frame);
        }
    }

    protected string Output => output.ToString();

    /// <summary>
    /// Trim also drops a trailing carriage return, so a line matches whether lines end in \n or
    /// \r\n.
    /// </summary>
    protected int Played(string clip) => Output.Split('\n').Count(line => line.Trim() == "[sound] " + clip);

    protected static T Trigger<T>() where T : MonoBehaviour, new()
    {
        var trigger = new GameObject(typeof(T).Name);
        trigger.AddComponent<Collider2D>();
        return trigger.AddComponent<T>();
    }

    protected static GameObject Piece(float x, float y)
    {
        var piece = new GameObject("Piece");
        piece.AddComponent<Rigidbody2D>();
        piece.transform.position = new Vector3(x, y, 0);
        return piece;
    }

    protected static Collider2D Stranger() => new GameObject("Rock").AddComponent<Collider2D>();

    protected void Enter(Component trigger, Collider2D other = null) =>
        trigger.gameObject.SendMessage("OnTriggerEnter2D", other ?? player);

    protected static Vector2 Velocity(GameObject piece) => piece.GetComponent<Rigidbody2D>().velocity;

    protected static void Near(float expected, float actual, float tolerance = 0.001f) =>
        Assert.InRange(actual, expected - tolerance, expected + tolerance);
}
