using System;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>Runs the player as a person does: a fresh process, commands on standard input.</summary>
    public static class GamePlayer
    {
        public static string NewSaveFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string Run(string saveFolder, params string[] commands)
        {
            ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Player.dll") + "\" --save \"" + saveFolder + "\"")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false
            };
            using (Process p = Process.Start(start))
            {
                var err = p.StandardError.ReadToEndAsync();
                foreach (string c in commands)
                    p.StandardInput.WriteLine(c);
                p.StandardInput.WriteLine("quit");
                string output = p.StandardOutput.ReadToEnd();
                Assert.True(p.WaitForExit(120000), "the player did not quit");
                Assert.True(p.ExitCode == 0, "player failed: " + err.Result);
                return output;
            }
        }

        /// <summary>Boots the player in this process on a fresh scene, for tests of the engine side.</summary>
        public static void BootInProcess()
        {
            Engine.Reset();
            Player.Program.Boot(NewSaveFolder());
        }
    }
}
