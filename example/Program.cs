using System;
using System.IO;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Plays the game from the title scene: one typed line at a time (see Play.Line), the screen
    /// printed as text after each. Ends at end of input or when the game quits.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var dataPath = Path.GetFullPath(args.Length > 0 ? args[0] : "data");
            Play.Start(dataPath);
            Console.Write(TextScreen.Show());
            string line;
            while (!Application.quitRequested && (line = Console.ReadLine()) != null)
            {
                Console.WriteLine("> " + line);
                Play.Line(line);
                Console.Write(TextScreen.Show());
            }
            if (Application.quitRequested) { Console.WriteLine("Application.Quit"); }
        }
    }
}
