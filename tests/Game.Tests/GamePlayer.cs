using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Loader;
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
            return RunWith(null, saveFolder, commands);
        }

        /// <summary>Runs the player with these settings (environment variables) added.</summary>
        public static string RunWith(System.Collections.Generic.IDictionary<string, string> settings, string saveFolder, params string[] commands)
        {
            ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Player.dll") + "\" --save \"" + saveFolder + "\"")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false
            };
            if (Environment.GetEnvironmentVariable("GAME_SERVER_URL") == null)
            {
                start.Environment["GAME_SERVER_PORT"] = GameServer.GameServer.FreePort().ToString();
                start.Environment["GAME_SERVER_DATA"] = saveFolder + "-server";
            }
            if (settings != null)
                foreach (var setting in settings)
                    start.Environment[setting.Key] = setting.Value;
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

        /// <summary>
        /// Runs a test body as a fresh start of the game: in its own copy of the game's assemblies,
        /// so no static state (singletons, the scene) is left from another test. The body is a
        /// lambda that captures nothing.
        /// </summary>
        public static void InFreshGame(Action body)
        {
            FreshContext context = new FreshContext();
            try
            {
                Type type = context.LoadFromAssemblyPath(body.Method.DeclaringType.Assembly.Location).GetType(body.Method.DeclaringType.FullName);
                MethodInfo method = type.GetMethod(body.Method.Name, BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method.Invoke(method.IsStatic ? null : Activator.CreateInstance(type, true), null);
            }
            catch (TargetInvocationException e)
            {
                throw new Xunit.Sdk.XunitException(e.InnerException.ToString());
            }
            finally
            {
                context.Unload();
            }
        }

        class FreshContext : AssemblyLoadContext
        {
            public FreshContext() : base(true)
            {
            }

            protected override Assembly Load(AssemblyName name)
            {
                string path = Path.Combine(AppContext.BaseDirectory, name.Name + ".dll");
                return File.Exists(path) && !name.Name.StartsWith("System.") ? LoadFromAssemblyPath(path) : null;
            }
        }

        /// <summary>
        /// Boots the player in this process with a new save folder. What the game keeps across
        /// scene loads (its singletons) stays, as in one run of the game.
        /// </summary>
        public static void BootInProcess()
        {
            OwnServerPort();
            Player.Program.Boot(NewSaveFolder());
        }

        /// <summary>Unless a test points the game at its own server, the player starts one on a free port.</summary>
        static void OwnServerPort()
        {
            if (Environment.GetEnvironmentVariable("GAME_SERVER_URL") != null)
                return;
            Environment.SetEnvironmentVariable("GAME_SERVER_PORT", GameServer.GameServer.FreePort().ToString());
            Environment.SetEnvironmentVariable("GAME_SERVER_DATA", NewSaveFolder());
        }

        /// <summary>Boots the player in this process on the save folder that GAME_SAVE_DIR names.</summary>
        public static void BootInProcessOnSave()
        {
            OwnServerPort();
            Player.Program.Boot(Environment.GetEnvironmentVariable("GAME_SAVE_DIR"));
        }

        /// <summary>Runs a frame or so, then prints the screen (a short message shows a frame after its click).</summary>
        public static string Show()
        {
            Player.Program.Command("wait 0.1");
            return Player.Program.Command("show");
        }

        /// <summary>Runs the commands, then prints the screen.</summary>
        public static string Do(params string[] commands)
        {
            foreach (string command in commands)
            {
                Player.Program.Command(command);
            }
            return Show();
        }

        /// <summary>Runs the body and returns what the game wrote meanwhile to standard error (its log).</summary>
        public static string ErrorsOf(Action body)
        {
            TextWriter error = Console.Error;
            StringWriter log = new StringWriter();
            Console.SetError(log);
            try
            {
                body();
            }
            finally
            {
                Console.SetError(error);
            }
            return log.ToString();
        }

        /// <summary>Runs frames until done, for at most 10 seconds, so a server's answer can arrive.</summary>
        public static void WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                Player.Program.Command("wait 0.1");
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
