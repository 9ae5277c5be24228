/*
 * Starts Game in the scene given as the first argument, or MENU when there is none, then runs each
 * console line through Game.Run and prints Game.Screen, until Engine.Quitting is set or input
 * ends.
 */
using System;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        Game.Begin(args.Length > 0 ? args[0] : "MENU");
        string line;
        while (!Engine.Quitting && (line = Console.ReadLine()) != null)
        {
            try
            {
                Game.Run(line);
            }
            catch (FormatException)
            {
                Console.WriteLine("Cannot read the line \"" + line + "\": write FRAMES [KEY ...].");
                continue;
            }
            Console.Write(Game.Screen());
        }
    }
}
