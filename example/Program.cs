using System;

namespace Example
{
    /// <summary>
    /// The game as a player starts it: loads the first scene, "Menu", then reads one command a line from standard
    /// input (load, wait, click, enter, stay, exit, key, screen, prefs), printing the game's log as it goes.
    /// `player N` sends the next commands to player N's game, made on first use (two players over the network stand-in).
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
                catch (Exception e) when (e is ArgumentException || e is FormatException || e is InvalidOperationException || e is IndexOutOfRangeException)
                {
                    Console.WriteLine("error: " + e.Message);
                }
            }
        }
    }
}
