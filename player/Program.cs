// The start: does the engine's part. It points the engine stand-in at the game's Resources and a
// save folder, registers each scene as a short builder, loads Splash, runs frames, and reads typed
// commands (click, type, wait, show, quit), one a line.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Player
{
    public static class Program
    {
        public const float FrameTime = 1f / 30f;

        public static int Main(string[] args)
        {
            string save = Environment.GetEnvironmentVariable("GAME_SAVE_DIR");
            for (int i = 0; i + 1 < args.Length; i++)
                if (args[i] == "--save")
                    save = args[i + 1];
            Boot(save ?? Path.Combine(Directory.GetCurrentDirectory(), "save"));
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string output = Command(line);
                if (output == null)
                    break;
                Console.Write(output);
                Console.Out.Flush();
            }
            return 0;
        }

        public static void Boot(string saveFolder)
        {
            string root = AppContext.BaseDirectory;
            Resources.Root = Path.Combine(root, "Resources");
            Application.persistentDataPath = saveFolder;
            Application.streamingAssetsPath = Path.Combine(root, "StreamingAssets");
            Directory.CreateDirectory(saveFolder);
            // With a platform SDK set (GAME_SDK_TYPE) the game runs as on Android, where the SDKs live.
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_SDK_TYPE")))
                Application.platform = RuntimePlatform.Android;
            StartServerIfNoneAnswers();
            Scenes.Register();
            SceneManager.LoadScene("Splash");
            Engine.Frame(FrameTime);
        }

        static GameServer.GameServer server;

        /// <summary>
        /// Starts the game server's stand-in on the address the setting names (GAME_SERVER_URL or
        /// GAME_SERVER_PORT) when nothing answers there; its data folder is GAME_SERVER_DATA, or
        /// server-data in the current folder.
        /// </summary>
        static void StartServerIfNoneAnswers()
        {
            Uri uri = new Uri(IxdeZo.ServerManager.MainServerUri);
            using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(2) })
            {
                try
                {
                    client.GetAsync(new Uri(uri, "time")).Result.Dispose();
                    return;
                }
                catch (AggregateException)
                {
                }
            }
            string data = Environment.GetEnvironmentVariable("GAME_SERVER_DATA");
            server = GameServer.GameServer.Start(uri.Port, data ?? Path.Combine(Directory.GetCurrentDirectory(), "server-data"));
        }

        /// <summary>Runs one command; returns what it prints, or null for quit.</summary>
        public static string Command(string line)
        {
            line = line.Trim();
            int space = line.IndexOf(' ');
            string verb = space < 0 ? line : line.Substring(0, space);
            string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
            switch (verb)
            {
                case "":
                    return "";
                case "quit":
                    return null;
                case "wait":
                    Wait(float.Parse(rest, System.Globalization.CultureInfo.InvariantCulture));
                    return "";
                case "show":
                    return UiDriver.Show();
                case "click":
                case "type":
                {
                    string path = rest;
                    string text = null;
                    if (verb == "type")
                    {
                        int split = rest.IndexOf(' ');
                        path = split < 0 ? rest : rest.Substring(0, split);
                        text = split < 0 ? "" : rest.Substring(split + 1);
                    }
                    GameObject go = UiDriver.Find(path);
                    if (go == null)
                        return "no object " + path + "\n";
                    if (verb == "click")
                        UiDriver.Click(go);
                    else
                        UiDriver.Type(go, text);
                    Engine.Frame(FrameTime);
                    return "";
                }
                default:
                    return "unknown command " + verb + "\n";
            }
        }

        public static void Wait(float seconds)
        {
            System.Diagnostics.Stopwatch settling = new System.Diagnostics.Stopwatch();
            for (float t = 0f; t < seconds - 1e-4f; t += FrameTime)
            {
                Engine.Frame(FrameTime);
                // Frames run faster than real time; a frame with requests out waits for the
                // server's answers (at most 3 s in all per wait), as the time would pass on a device.
                settling.Start();
                while (BestHTTP.HTTPManager.RunningCount > 0 && settling.ElapsedMilliseconds < 3000)
                    System.Threading.Thread.Sleep(1);
                settling.Stop();
            }
        }
    }
}
