using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// The game as a player starts it: loads the first scene, "Menu", then reads one command a line from standard
    /// input (load, wait, click, press, enter, stay, exit, key, tap, axis, collide, screen, prefs, set), printing
    /// the game's log as it goes. `player N` turns the next commands to the N-th game instance in the same process
    /// (made, with its own saves, and started at the Menu on first use); `wait` then runs every instance side by side.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var session = new Session(output: Console.Out);
            var sessions = new List<Session> { session };
            session.Load("Menu");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                try
                {
                    string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    if (w.Length == 2 && w[0] == "player")
                    {
                        int n = int.Parse(w[1]);
                        while (sessions.Count < n)
                        {
                            var next = new Session(prefsName: "Player" + (sessions.Count + 1), output: Console.Out);
                            sessions.Add(next);
                            next.Load("Menu");
                        }
                        session = sessions[n - 1];
                        Engine.Current = session.Engine;
                        continue;
                    }
                    if (w.Length == 2 && w[0] == "wait")
                    {
                        Session.WaitAll(float.Parse(w[1], CultureInfo.InvariantCulture), sessions);
                        continue;
                    }
                    string shown = session.Run(line);
                    if (shown != "") Console.WriteLine(shown);
                }
                catch (Exception e) when (e is ArgumentException || e is FormatException || e is InvalidOperationException || e is IndexOutOfRangeException)
                {
                    Console.WriteLine("error: " + e.Message);
                }
            }
        }
    }
}
