/*
 * Console demo that creates a JalbetorDatabase, calls Initialize on it, and prints its welcome
 * text, version and five lists. It then runs at most one command taken from the arguments and
 * prints the goodbye text.
 */
using System;
using System.IO;

namespace Almelia.Example
{
    // Usage: Example.exe [add NAME URL COUNTRY CATEGORY DESCRIPTION COMMENTS EMAIL | fav ID | broken ID]
    class Program
    {
        static void PrintList(string name, Stream list)
        {
            Console.WriteLine(name + ":");
            // Disposing the reader also closes the list stream it wraps, so each list is read once
            // and released here.
            using (StreamReader reader = new StreamReader(list))
            {
                Console.WriteLine(reader.ReadToEnd());
            }
        }

        static void Main(string[] args)
        {
            JalbetorDatabase database = new JalbetorDatabase();
            database.Initialize();
            Console.WriteLine(database.WelcomeMessage);
            Console.WriteLine(database.Version);
            PrintList("Channels", database.GetChannels());
            PrintList("Popular", database.GetPopular());
            PrintList("Newly added", database.GetNewlyAdded());
            PrintList("Categories", database.GetCategories());
            PrintList("Countries", database.GetCountries());
            // A command runs only on an exact argument count: add needs seven values after its
            // name, and fav and broken need one ID. Any other arguments just print the lists.
            if (args.Length == 8 && args[0] == "add")
                Console.WriteLine("add: " + database.AddNewChannel(args[1], args[2], args[3], args[4], args[5], args[6], args[7]));
            else if (args.Length == 2 && args[0] == "fav")
                Console.WriteLine("fav: " + database.AddFavoriteChannel(args[1]));
            else if (args.Length == 2 && args[0] == "broken")
                Console.WriteLine("broken: " + database.ReportBrokenChannel(args[1]));
            Console.WriteLine(database.ByeByeMesage);
        }
    }
}
