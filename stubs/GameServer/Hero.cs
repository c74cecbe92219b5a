// Stand-in for the game server: the hero's name change and rebirths.
using System.IO;
using System.Text.Json.Nodes;

namespace GameServer
{
    /// <summary>
    /// Hero commands: "changeName" keeps the new name unless it is empty or another player of
    /// this server already has it ({"name"} or {"error"} with the message the client shows);
    /// "revival" keeps the hero's rebirth count ({"rebornLevel"}).
    /// </summary>
    public sealed partial class GameServer
    {
        private JsonObject HeroAnswer(string cmd, JsonObject player, JsonObject data)
        {
            switch (cmd)
            {
                case "changeName":
                    return ChangeName(player, data["name"] == null ? string.Empty : ((string)data["name"]).Trim());
                case "revival":
                    player["rebornLevel"] = data["rebornLevel"] == null ? 0 : (int)data["rebornLevel"];
                    return new JsonObject { ["rebornLevel"] = (int)player["rebornLevel"] };
                default:
                    return null;
            }
        }

        private JsonObject ChangeName(JsonObject player, string name)
        {
            if (name.Length == 0)
            {
                return new JsonObject { ["error"] = "名字不能为空" };
            }
            foreach (var file in Directory.GetFiles(playersDir, "*.json"))
            {
                var other = JsonNode.Parse(File.ReadAllText(file)).AsObject();
                if ((string)other["account"] != (string)player["account"] && (string)other["heroName"] == name)
                {
                    return new JsonObject { ["error"] = "该名字已被使用" };
                }
            }
            player["heroName"] = name;
            return new JsonObject { ["name"] = name };
        }
    }
}
