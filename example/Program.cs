using System;

namespace Example
{
    /// <summary>
    /// The game as a player starts it: loads the first scene, "Menu", then reads one command a line from standard
    /// input (load, wait, click, press, enter, stay, exit, key, tap, axis, collide, screen, prefs, set), printing
    /// the game's log as it goes. `player N` sends the next commands to player N's game in the same process (made,
    /// with its own saves, and started at the Menu on first use); every game runs while any of them waits. When the
    /// input ends the games are quit, which writes their saves.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var session = new Session(output: Console.Out);
            session.Load("Menu");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                try
                {
                    string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    if (w.Length == 2 && w[0] == "player")
                    {
                        session = session.Peer(int.Parse(w[1]));
                        continue;
                    }
                    string shown = session.Run(line);
                    if (shown != "") Console.WriteLine(shown);
                }
                catch (Exception e)
                {
                    Console.WriteLine("error: " + e.Message);
                }
            }
            session.Dispose();
        }
    }
}
