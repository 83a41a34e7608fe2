using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from empty PlayerPrefs and a freshly built scene of the example.</summary>
public abstract class Play : IDisposable
{
    /// <summary>No script threw.</summary>
    public void Dispose() { Assert.False(Logged("exception:"), string.Join("\n", Engine.log)); }

    protected void Open(string scene)
    {
        Engine.Reset();
        AdmobAds.adon = false;
        AdmobAds.instance = new AdmobAds();
        UnityEngine.Random.seed = 7;
        Program.Start(scene);
    }

    protected void Do(params string[] commands)
    {
        foreach (string c in commands) Program.Do(c);
    }

    protected bool Logged(string text) { return Engine.log.Any(l => l.Contains(text)); }

    protected int Count(string text) { return Engine.log.Count(l => l.Contains(text)); }

    protected GameObject Find(string name) { return GameObject.Find(name); }

    protected string Text(string name) { return Find(name).GetComponent<TextMesh>().text; }

    protected Vector3 BallAt { get { return Find("Ball").transform.position; } }

    /// <summary>Runs frames of a run, turning where the path turns, until done or the time is up.</summary>
    protected void Follow(float seconds, Func<bool> done)
    {
        for (int i = 0; i < seconds * 60 && !done(); i++)
        {
            Vector3 p = BallAt;
            int x = (int)Math.Round(p.x), z = (int)Math.Round(p.z);
            bool alongZ = Ball.Score % 2 == 1;
            bool ahead = alongZ ? HasBlock(x, z + 1) : HasBlock(x + 1, z);
            bool centred = alongZ ? p.z >= z - 0.06f : p.x >= x - 0.06f;
            Do(!ahead && centred ? "tap 0.25 0.5" : "wait 0");
        }
    }

    protected bool HasBlock(int x, int z)
    {
        return Engine.objects.Any(o => o.GetComponent<Blocks>() != null && Math.Round(o.transform.position.x) == x && Math.Round(o.transform.position.z) == z);
    }

    /// <summary>Starts a run and lets the ball fall off at the first corner.</summary>
    protected void Die()
    {
        Do("tap 0.5 0.3");
        for (int i = 0; i < 600 && Ball.Phase != 3; i++) Do("wait 0");
        Assert.Equal(3, Ball.Phase);
    }
}
