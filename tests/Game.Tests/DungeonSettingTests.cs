using FensaVel.Guider;
using FensaVel.UI;
using IxdeZo;
using IxdeZo.Data;
using IxdeZo.Stage;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The dungeons, reached from the castle's dungeon double activity, and the menu's settings:
    /// the mailbox, and logout then sign-in again.
    /// </summary>
    public class DungeonSettingTests
    {
        const string ToDungeons = "click page_dungeonDouble/btn_go";

        static void OpenDungeonPage()
        {
            Player.Program.Command("click MenuFixWindow/bottom/btn_castle");
            Player.Program.Command("click CastleWindow/btn_activity");
            Player.Program.Command("wait 0.2");
            Player.Program.Command("click EDActivityPopup/leftButton/btn_dungeonDouble");
        }

        /// <summary>
        /// The dungeons wait for their module; then the list shows them, one below its stage is
        /// refused, and one fought from its detail gives its gold and drops (twice over while the
        /// server's dungeon double activity runs).
        /// </summary>
        [Fact]
        public void DungeonListedLockedOneRefusedAndOneFoughtForItsDrops()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                // A hero at a level for the dungeons' stage: its fight values come when the stage
                // starts.
                GamePlayer.WaitFor(() => User.Me.CurHero != null);
                Assert.False(StageShell.Instance.IsStart);
                User.Me.CurHero.CurLevel = 20;
                Player.Program.Command("wait 6");
                GamePlayer.WaitFor(() => StageShell.Instance.IsStart);
                OpenDungeonPage();
                Player.Program.Command(ToDungeons);
                Assert.Contains("地牢尚未开启！", GamePlayer.Show());
                Assert.False(Singleton<MMUIManager>.Instance.IsWindowOpen("DungeonWindow"));

                User.Me.CurHero.CurMaxStage = 20;
                Singleton<GuiderManager>.Instance.RefreshUnlockedModules(20);
                OpenDungeonPage();
                Player.Program.Command(ToDungeons);
                string list = GamePlayer.Show();
                Assert.DoesNotContain("EDActivityPopup", list);
                Assert.Contains("label_name [label \"哥布林洞穴\"]", list);
                Assert.Contains("label_name [label \"白骨墓穴\"]\n        lockItem\n          label_unlock [label \"通过第30关\"]", list);

                Player.Program.Command("click DungeonItem#2");
                Assert.Contains("地牢尚未开放！", GamePlayer.Show());
                Assert.False(Singleton<MMUIManager>.Instance.IsWindowOpen("DungeonDetailWindow"));

                Player.Program.Command("click DungeonItem#1");
                string detail = GamePlayer.Show();
                Assert.Contains("label_dungeonName [label \"哥布林洞穴\"]", detail);
                Assert.Contains("label_bossDetail [label \"Goblin King  Lv3\"]", detail);
                Assert.Contains("item_26", detail);

                HeroInfo hero = User.Me.CurHero;
                long gold = (long)hero.Gold;
                int boxes = Singleton<ItemManager>.Instance.GetItemNumById(26);
                Player.Program.Command("click DungeonDetailWindow/btn_challenge");
                Assert.False(Singleton<MMUIManager>.Instance.IsWindowOpen("DungeonWindow"));
                Assert.True(StageShell.Instance.m_PendingDungeonBoss);
                for (int i = 0; i < 60 && !Singleton<MMUIManager>.Instance.IsWindowOpen("CommonRewardPopup"); i++)
                    Player.Program.Command("wait 1");
                string won = GamePlayer.Show();
                Assert.Contains("CommonRewardPopup", won);
                Assert.Contains("label_name [label \"x1000\"]\n          label_detail [label \"金币\"]", won);
                Assert.Contains("label_name [label \"x2\"]\n          label_detail [label \"Jewel Box\"]", won);
                Assert.Contains(1, Singleton<DungeonManager>.Instance.PassedDungeonList);
                Assert.True((long)hero.Gold >= gold + 1000, "gold " + gold + " -> " + (long)hero.Gold);
                Assert.Equal(boxes + 2, Singleton<ItemManager>.Instance.GetItemNumById(26));
            });
        }

        /// <summary>
        /// A dungeon's clear gives its experience, and the menu's experience label shows it.
        /// </summary>
        [Fact]
        public void DungeonClearMovesTheMenuExperience()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                GamePlayer.WaitFor(() => User.Me.CurHero != null);
                HeroInfo hero = User.Me.CurHero;
                hero.CurLevel = 20;
                Player.Program.Command("wait 6");
                hero.CurMaxStage = 20;
                Singleton<GuiderManager>.Instance.RefreshUnlockedModules(20);
                OpenDungeonPage();
                Player.Program.Command(ToDungeons);
                Player.Program.Command("click DungeonItem#1");
                Player.Program.Command("click DungeonDetailWindow/btn_challenge");
                for (int i = 0; i < 60 && !Singleton<MMUIManager>.Instance.IsWindowOpen("CommonRewardPopup"); i++)
                    Player.Program.Command("wait 1");
                string won = GamePlayer.Show();
                Assert.Contains("CommonRewardPopup", won);
                Assert.Contains("expLabel [label \"经验 " + hero.CurExp + "/" + hero.LvlUpNeedExp + "\"]", won);
            });
        }

        /// <summary>
        /// The menu's button opens the settings, whose mail entry opens the mailbox; logout (no
        /// platform SDK) goes back to sign-in, and the menu comes back.
        /// </summary>
        [Fact]
        public void SettingMailEntryThenLogoutAndSignInAgain()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                MailBoxManager mails = Singleton<MailBoxManager>.Instance;
                mails.AskForServerData();
                GamePlayer.WaitFor(() => mails.CurrentMailDataList.Count > 0);
                Player.Program.Command("click MenuFixWindow/tagButtons/btn_menu");
                string setting = GamePlayer.Show();
                Assert.Contains("SettingPopup", setting);
                // The welcome mail is new: the menu's button and the mail entry both show it.
                Assert.True(Singleton<NewLogicManager>.Instance.hasNewMail);
                Assert.Contains("btn_menu [sprite ]\n        haveNew", setting);
                Assert.Contains("btn_mail [sprite ]\n        Label [label \"邮件\"]\n        haveNew", setting);

                Player.Program.Command("click SettingPopup/bg/btn_mail");
                string mailbox = GamePlayer.Show();
                Assert.DoesNotContain("SettingPopup", mailbox);
                Assert.Contains("MailBoxPopup", mailbox);
                Assert.Contains("欢迎来到游戏", mailbox);
                Player.Program.Command("click MailBoxPopup/CloseButton");

                Player.Program.Command("click MenuFixWindow/tagButtons/btn_menu");
                Player.Program.Command("click SettingPopup/bg/btn_logout");
                Assert.False(GameManager.IsGameStart);
                Assert.False(Singleton<MMUIManager>.Instance.IsWindowOpen("MenuFixWindow"));
                GamePlayer.WaitFor(() => GameManager.IsGameStart);
                Assert.Contains("MenuFixWindow", GamePlayer.Show());
            });
        }

        /// <summary>
        /// A hero that falls before a dungeon's boss gets nothing and the dungeon stays unpassed.
        /// </summary>
        [Fact]
        public void FallBeforeTheDungeonBossGivesNothing()
        {
            GamePlayer.InFreshGame(static () =>
            {
                GamePlayer.BootInProcess();
                Player.Program.Command("wait 6");
                GamePlayer.WaitFor(() => StageShell.Instance.IsStart);
                // A level-1 hero that has come to stage 30 (it falls to the level-10 boss).
                User.Me.CurHero.CurMaxStage = 30;
                Singleton<GuiderManager>.Instance.RefreshUnlockedModules(30);
                int boxes = Singleton<ItemManager>.Instance.GetItemNumById(26);
                OpenDungeonPage();
                Player.Program.Command(ToDungeons);
                Player.Program.Command("click DungeonItem#2");
                Player.Program.Command("click DungeonDetailWindow/btn_challenge");
                for (int i = 0; i < 60 && !StageShell.Instance.m_FightingDungeonBoss; i++)
                    Player.Program.Command("wait 1");
                for (int i = 0; i < 60 && StageShell.Instance.IsStart; i++)
                    Player.Program.Command("wait 1");
                Assert.Contains("StageFailSoftTip", GamePlayer.Show());
                Assert.Equal(0, Singleton<DungeonManager>.Instance.CurrentDungeonId);
                Assert.Empty(Singleton<DungeonManager>.Instance.PassedDungeonList);
                Assert.False(Singleton<MMUIManager>.Instance.IsWindowOpen("CommonRewardPopup"));
                Assert.Equal(boxes, Singleton<ItemManager>.Instance.GetItemNumById(26));
            });
        }

        /// <summary>Runs the body as a fresh start with this platform SDK.</summary>
        static void WithSdk(string sdk, System.Action body)
        {
            System.Environment.SetEnvironmentVariable("GAME_SDK_TYPE", sdk);
            try
            {
                GamePlayer.InFreshGame(body);
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("GAME_SDK_TYPE", null);
            }
        }

        /// <summary>
        /// With the LinYou SDK, switching the account goes through its bridge: the SDK's logout
        /// answer sends the logout (and its save) under the account that signed in, then the SDK's
        /// sign-in is verified by the server and play begins again.
        /// </summary>
        [Fact]
        public void SwitchAccountGoesThroughTheSdkAndItsSignInComesBack()
        {
            WithSdk("LinYou", static () =>
            {
                GamePlayer.BootInProcess();
                GamePlayer.WaitFor(() => GameManager.IsGameStart);
                Assert.Equal("-3@10001", MMSDKBrige.SDKUserName);
                Player.Program.Command("wait 1");
                Player.Program.Command("click MenuFixWindow/tagButtons/btn_menu");
                Player.Program.Command("click SettingPopup/bg/btn_switchAccount");
                Assert.Contains("SwitchAccount()", UnityEngine.AndroidJavaObject.Calls);
                Assert.False(GameManager.IsGameStart);
                GamePlayer.WaitFor(() => GameManager.IsGameStart);
                Assert.Equal("-3@10001", MMSDKBrige.SDKUserName);
                Assert.Contains("MenuFixWindow", GamePlayer.Show());
                Assert.False(System.IO.File.Exists(System.IO.Path.Combine(System.Environment.GetEnvironmentVariable("GAME_SERVER_DATA"), "players", AccountManager.Instance.DeviceId + ".json")));
            });
        }

        /// <summary>
        /// The YueWen SDK's sign-in answers with a token alone: the server finds its user in it,
        /// and play begins as that user.
        /// </summary>
        [Fact]
        public void YueWenSignsInWithItsTokenToTheMenu()
        {
            WithSdk("YueWen", static () =>
            {
                GamePlayer.BootInProcess();
                GamePlayer.WaitFor(() => GameManager.IsGameStart);
                Assert.Equal("212@10001", MMSDKBrige.SDKUserName);
                Assert.Contains("MenuFixWindow", GamePlayer.Show());
            });
        }
    }
}
