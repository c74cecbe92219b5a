/*
 * Base for the server rule tests. Each instance starts a game server on a free port over its own
 * temporary folder, and Dispose tears both down. Ask posts a command as a given hero and returns
 * the data object of the reply.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.Json.Nodes;

namespace Game.Tests
{
    /// <summary>
    /// Rule tests of the server stand-in: each test has its own server and data folder and sends
    /// the commands as a hero's client would.
    /// </summary>
    public abstract class ServerCommandTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps the data folders of any two tests apart.
        /// </summary>
        private readonly string dataDir = Path.Combine(Path.GetTempPath(), "server-tests-" + Guid.NewGuid().ToString("N"));
        protected readonly GameServer.GameServer server;
        private readonly HttpClient http = new HttpClient();

        protected ServerCommandTests()
        {
            server = GameServer.GameServer.Start(GameServer.GameServer.FreePort(), dataDir);
        }

        public void Dispose()
        {
            // The server is stopped before the folder it was started on is deleted with everything
            // in it.
            server.Dispose();
            http.Dispose();
            Directory.Delete(dataDir, true);
        }

        protected JsonObject Ask(string hero, string cmd, JsonObject data = null)
        {
            data = data ?? new JsonObject();
            // The hero's id and a name made from it overwrite any fields of those names the caller
            // passed. For hero "h1" this sends "name-h1" and account "acc-h1".
            data["HeroUUID"] = hero;
            data["UserHeroName"] = "name-" + hero;
            var body = new JsonObject { ["account"] = "acc-" + hero, ["data"] = data };
            // The call blocks on .Result until the reply comes. The path is the server URL plus
            // "game/" plus the command.
            var answer = http.PostAsync(server.Url + "game/" + cmd, new StringContent(body.ToJsonString(), Encoding.UTF8, "application/json")).Result;
            // A reply with no data object fails here with an exception.
            return JsonNode.Parse(answer.Content.ReadAsStringAsync().Result)["data"].AsObject();
        }
    }
}
