using System;
using System.Linq;
using Example;
using SIS;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class OnlineBattleTests : IDisposable
{
    readonly Session a = TestGame.New();
    readonly Session b;
    readonly ITestOutputHelper o;

    public OnlineBattleTests(ITestOutputHelper o)
    {
        this.o = o;
        a.Load("Menu");
        b = a.Peer(2);
        Team(a, "Ash", "Charmander", "Squirtle");
        Team(b, "Gary", "Bulbasaur", "Pikachu");
        a.Load("Multicraft");
        R("after a load");
        b.Load("Multicraft");
        R("after b load");
        a.Wait(0.04f);
        R("after 1 frame");
        a.Wait(1);
    }

    void R(string w)
    {
        var rooms = (System.Collections.IList)typeof(PhotonNetwork).Assembly.GetType("PhotonClient").GetField("rooms", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
        foreach (Room r in rooms) o.WriteLine($"  room {r.name} {r.open} {r.playerCount} {r.maxPlayers} {typeof(Room).GetField("version", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(r)}");
        a.Engine.Within(() => o.WriteLine(w + " A room " + PhotonNetwork.room?.name + " " + PhotonNetwork.connectionStateDetailed + " " + a.Engine.SceneName));
        b.Engine.Within(() => o.WriteLine(w + " B room " + PhotonNetwork.room?.name + " " + PhotonNetwork.connectionStateDetailed + " " + b.Engine.SceneName));
    }

    static void Team(Session g, string name, string one, string two) => g.Engine.Within(() =>
    {
        g.Click("Menu", "OnEdit2", name);
        ZPlayerPrefs.SetString("Slot1", one);
        ZPlayerPrefs.SetString("Slot2", two);
        ZPlayerPrefs.SetInt(one + "Level", 5);
        ZPlayerPrefs.SetInt(two + "Level", 5);
        DBManager.SetPlayerData("potion", new SimpleJSON.JSONData(2));
    });

    public void Dispose()
    {
        b.Dispose();
        a.Dispose();
    }

    void Dump(string what)
    {
        o.WriteLine("== " + what);
        o.WriteLine("A: " + a.Screen().Replace("\n", " | "));
        o.WriteLine("B: " + b.Screen().Replace("\n", " | "));
        foreach (var (n, g) in new[] { ("A", a), ("B", b) })
        {
            var ml = g.Get<BattleMoveList>("BattleManager"); var ex = g.Get<BattleExecuter>("BattleManager");
            o.WriteLine($"{n} stat me {ml.Stat_.CurrentVal}/{ml.Stat_.MaxVal} ch {ex.cH?.currentHealth} enemy {ml.Stat_.CurrentVal_E}/{ml.Stat_.MaxVal_E} ech {ex.enemyCH?.currentHealth} cur {ex.p?.currentPokemon} ecur {ml.CurrentEnemyPokemon}");
            foreach (var l in g.Engine.Log.Where(l => l.StartsWith("Exception") || l.StartsWith("Error")).Distinct()) o.WriteLine(n + " log: " + l);
        }
    }

    [Fact]
    public void Explore()
    {
        Dump("start");
        a.Engine.Within(() => o.WriteLine("A room " + PhotonNetwork.room?.name + " " + PhotonNetwork.room?.playerCount+ " " + PhotonNetwork.connectionStateDetailed));
        b.Engine.Within(() => o.WriteLine("B room " + PhotonNetwork.room?.name + " " + PhotonNetwork.room?.playerCount+ " " + PhotonNetwork.connectionStateDetailed));
        a.Engine.Within(() => { foreach (var pv in UnityEngine.Object.FindObjectsOfType<PhotonView>()) o.WriteLine($"A pv {pv.name} {pv.viewID} {pv.ownerId} {pv.isMine} {pv.transform.position} {pv.GetComponent<BattlePlayer>()?.enabled}"); });
        b.Engine.Within(() => { foreach (var pv in UnityEngine.Object.FindObjectsOfType<PhotonView>()) o.WriteLine($"B pv {pv.name} {pv.viewID} {pv.ownerId} {pv.isMine} {pv.transform.position} {pv.GetComponent<BattlePlayer>()?.enabled}"); });
        a.Click("BattleUI", "xXX");
        a.Wait(0.5f);
        Dump("requested");
        b.Click("AcceptButton", "onClick");
        a.Wait(6);
        Dump("battle");
        for (int t = 1; t <= 13; t++)
        {
            foreach (var g in new[] { a, b })
            {
                if (g.Find("PokemonPanel").activeInHierarchy) { g.Click("BattlePanel", "ChangePokemon", "2"); o.WriteLine("switch " + (g == a ? "A" : "B")); }
                else if (g.Find("BattlePanel").activeInHierarchy) g.Click("BattlePanel", "Fight", "1");
            }
            a.Wait(5);
            Dump("turn" + t);
        }
        o.WriteLine($"A wins {a.Pref("Wins")} loss {a.Pref("Loss")} gold {a.Pref("Gold")}; B wins {b.Pref("Wins")} loss {b.Pref("Loss")}");
        a.Engine.Within(() => o.WriteLine("A gold " + DBManager.GetFunds("Gold") + " lost " + PhotonNetwork.player.customProperties["Lost"] + " battling " + PhotonNetwork.player.customProperties["Battling"]));
        b.Engine.Within(() => o.WriteLine("B gold " + DBManager.GetFunds("Gold") + " lost " + PhotonNetwork.player.customProperties["Lost"] + " battling " + PhotonNetwork.player.customProperties["Battling"]));
        foreach (var l in a.Engine.Log.Where(l => l.StartsWith("Exception") || l.StartsWith("Error")).Distinct()) o.WriteLine("A log: " + l);
        foreach (var l in b.Engine.Log.Where(l => l.StartsWith("Exception") || l.StartsWith("Error")).Distinct()) o.WriteLine("B log: " + l);
    }
}
