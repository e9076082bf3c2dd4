/*
 * Builds single objects by hand inside the engine to check that the species and health scripts
 * respond to Awake, SendMessage, disable and enable, and coroutine waits. Each test opens and
 * disposes its own session.
 */
using Example;
using UnityEngine;
using Xunit;

/// <summary>The engine lifecycle that the game's scripts rely on, through the scripts themselves.</summary>
public class LifecycleTests
{
    [Fact]
    public void SpeciesScriptStoresItsFirstMoveOnAwakeAndLearnsOnGrow()
    {
        using Session g = TestGame.New();
        g.Engine.Within(() =>
        {
            // Adding the Bulbasaur component runs Awake, which saves Tackle as its first move.
            // Grow with 9 teaches Vine Whip, stored in a static field and under a key made of the
            // object's "name (Type)" text plus Move2.
            GameObject mon = Build.Obj("Bulbasaur", null, typeof(Bulbasaur));
            Assert.Equal("Tackle", PlayerPrefs.GetString("BulbasaurMove1"));
            mon.SendMessage("Grow", 9);
        });
        Assert.Equal("Vine Whip", Bulbasaur.Move2);
        Assert.Equal("Vine Whip", g.Pref("Bulbasaur (Bulbasaur)Move2"));
    }

    [Fact]
    public void CurrentHealthSavesAsItDropsAndFaintsAfterItsWaits()
    {
        using Session g = TestGame.New();
        CurrentHealth ch = null;
        g.Engine.Within(() =>
        {
            Build.Prefab("Attacked");
            GameObject mon = Build.Obj("Pidgey");
            Build.Obj("Body", mon);
            ch = mon.AddComponent<CurrentHealth>();
            ch.mine = true;
            ch.maxHealth = 20;
            ch.DeadSpot = Build.Obj("DeadSpot").transform;
            // Turning the object off and on again runs its enable hooks with the fields above
            // already set. Then 20 - 7.6 = 12.4 is saved as 12, and the next hit of 30 saves -100.
            mon.SetActive(false);
            mon.SetActive(true);
            ch.Subtract(7.6f);
        });
        Assert.Equal("12", g.Pref("PidgeyHealth"));
        g.Engine.Within(() => ch.Subtract(30));
        Assert.Equal("-100", g.Pref("PidgeyHealth"));

        // W(1f) marks the creature dead only after its one-second wait: not dead at 0.9 seconds,
        // dead at 1.1. Two seconds after that the object is inactive.
        g.Engine.Within(() => ch.StartCoroutine(ch.W(1f)));
        g.Wait(0.9f);
        Assert.False(ch.dead);
        g.Wait(0.2f);
        Assert.True(ch.dead);
        g.Wait(2f);
        Assert.False(ch.gameObject.activeSelf);
    }
}
