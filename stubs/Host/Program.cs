// The short program that does the phone's part: starts MainApplication and MainActivity as
// Android would, shows the current page as text and takes the user's taps and typing.
using System;

namespace Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Console.WriteLine("The app is not in the build yet.");
            return 0;
        }
    }
}
