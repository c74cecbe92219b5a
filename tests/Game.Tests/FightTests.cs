using System.IO;
using System.Linq;
using IxdeZo.Data;
using IxdeZo.Role;
using IxdeZo.Skill;
using IxdeZo.Stage;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The stage fight that starts with the game: waves, the boss, the win that opens the next
    /// stage.
    /// </summary>
    public class FightTests
    {
        [Fact]
        public void StageFightFromTheStartIsWonAndTheNextStageOpens()
        {
            string save = GamePlayer.NewSaveFolder();
            GamePlayer.Run(save, "wait 110");
            string hero = System.Text.Json.JsonDocument.Parse(File.ReadAllText(Path.Combine(save, "PlayerPrefs.json"))).RootElement.GetProperty("User_CurHero").GetString();
            Assert.Contains("\"CurMaxStage\":2", hero);

            string menu = GamePlayer.Run(save, "wait 3", "show");
            Assert.Contains("label_gold [label \"1100\"]", menu);
            Assert.Contains("expLabel [label \"经验 50/100\"]", menu);
        }
    }
}
