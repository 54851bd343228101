using System;
using System.IO;
using PMod.Routes;

namespace PMod.Example
{
    /// <summary>
    /// Uses the route library as the mod does: fills the game's prop names, optionally imports a
    /// route file, and prints the route's export.
    /// Usage: Example [route.txt [propnames.tsv]]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length > 1)
            {
                // Plays the game's part: lines "id<TAB>name" fill the game's prop table.
                foreach (string line in File.ReadAllLines(args[1]))
                {
                    if (line.Length == 0)
                    {
                        continue;
                    }
                    int tab = line.IndexOf('\t');
                    PropNames.UniqueNames[int.Parse(line.Substring(0, tab))] = line.Substring(tab + 1);
                }
            }
            Route route = new RouteRBA();
            if (args.Length > 0)
            {
                try
                {
                    route.LoadInput(File.ReadAllText(args[0]));
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e.Message);
                    return 1;
                }
            }
            Console.Write(route.Serialize());
            return 0;
        }
    }
}
