/*
 * Makes the process present itself as the app whose id is the first argument by putting that id in
 * the SteamAppId environment variable and then calling SteamAPI.Init. The second argument picks
 * the mode. If it is true, a one-second timer keeps re-setting the variable until Enter is
 * pressed. Otherwise Init runs once and Main returns.
 */
using System;
using System.Timers;
using Steamworks;

namespace ConsoleApp1
{
    class Program
    {
        public static Timer Timer { get; set; }
        public static string UserArgs { get; set; }
        public static bool IsLoopEnabled { get; set; }


        static void Main(string[] args)
        {
            // Both args[0] and args[1] are read without a length check, so fewer than two
            // arguments throw IndexOutOfRangeException.
            UserArgs = args[0];
            // Convert.ToBoolean accepts only "true" or "false", ignoring case and surrounding
            // spaces, and throws FormatException for any other text.
            IsLoopEnabled = Convert.ToBoolean(args[1]);
            Console.WriteLine(String.Format("Looping is Enabled : {0}", IsLoopEnabled));
            if (IsLoopEnabled == true)
            {
                Timer = new Timer(1000);
                Timer.Elapsed += Timer_Elapsed;
                Timer.AutoReset = true;
                Timer.Enabled = true;
                Timer.Start();
                Environment.SetEnvironmentVariable("SteamAppId", UserArgs);
                if (SteamAPI.Init() == true)
                {
                    Environment.SetEnvironmentVariable("SteamAppId", UserArgs);
                }
                // Blocks until Enter so the process and its timer stay alive. When it returns,
                // Main ends and the process exits.
                Console.ReadLine();
            }
            else
            {
                Environment.SetEnvironmentVariable("SteamAppId", UserArgs);
                SteamAPI.Init();
            }
        }

        /// <summary>
        /// Runs every 1000 ms on a thread-pool thread while the timer is enabled.
        /// </summary>
        private static void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Environment.SetEnvironmentVariable("SteamAppId", UserArgs);
        }

    }
}
