// The short program that does the phone's part: starts MainApplication and MainActivity as
// Android would, shows the current page as text and takes the user's taps and typing.
using System;
using System.Threading.Tasks;

namespace Host
{
    public static class Program
    {
        const string Help = "Commands: tap <id or text> | type <id> <text> | type <placeholder> = <text> | back | open <app link url> | notification <id> | quit";

        public static async Task<int> Main(string[] args)
        {
            var index = Array.IndexOf(args, "--data");
            var dataFolder = index >= 0 && index + 1 < args.Length ? args[index + 1] : null;

            await using var phone = await Phone.Start(dataFolder);
            Console.WriteLine($"Server: {phone.BaseUrl}  Data: {phone.DataFolder}");
            Console.WriteLine(phone.Screen());
            Console.WriteLine(Help);

            while (true)
            {
                Console.Write("> ");
                var line = Console.ReadLine();
                if (line is null) return 0;
                if (Console.IsInputRedirected) Console.WriteLine(line);
                var parts = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0) continue;
                var argument = parts.Length > 1 ? parts[1] : "";

                try
                {
                    switch (parts[0].ToLowerInvariant())
                    {
                        case "quit": await phone.Quit(); return 0;
                        case "tap": await phone.Tap(argument); break;
                        case "open": await phone.Open(argument); break;
                        case "notification": await phone.TapNotification(argument); break;
                        case "back":
                            if (!await phone.Back()) Console.WriteLine("(nothing to go back to: Android would close the app)");
                            break;
                        case "type":
                            var typed = argument.Contains(" = ") ? argument.Split(" = ", 2) : argument.Split(' ', 2);
                            await phone.Type(typed[0], typed.Length > 1 ? typed[1] : "");
                            break;
                        default: Console.WriteLine(Help); continue;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("! " + ex.Message);
                }

                Console.WriteLine(phone.Screen());
            }
        }
    }
}
