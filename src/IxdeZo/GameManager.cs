using IxdeZo.Data;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace IxdeZo
{
    /// <summary>
    /// What the Main scene starts: loads the data tables, runs the managers' [SingletonData]
    /// methods phase by phase, loads the saved player or creates a new one, then opens the main
    /// window.
    /// </summary>
    public class GameManager : MonoSingleton<GameManager>
    {
        public const string LoginSceneName = "Splash";

        public const HeroType NewHeroType = HeroType.Knight;

        public const string NewHeroName = "Hero";

        /// <summary>
        /// True once the player is loaded and play has begun.
        /// </summary>
        public static bool IsGameStart;

        /// <summary>
        /// Set while the game must not act on incoming data (for example while logging out).
        /// </summary>
        public static bool BlockGame;

        private void Start()
        {
            this.StartGame();
        }

        public void StartGame()
        {
            IsGameStart = false;
            BlockGame = false;
            MonoSingleton<UniData>.Instance.LoadData();
            MonoSingleton<LocalData>.Instance.LoadAllData();
            Singleton<CommonData>.Instance.LoadData();

            SingletonDataInitializer.RunPhase(SingletonDataInitializer.Init);
            SingletonDataInitializer.RunPhase(SingletonDataInitializer.InitEventListener);
            bool loaded = User.Me.Load();
            if (!loaded)
            {
                User.Me.CreateHero(NewHeroType, NewHeroName);
            }
            SingletonDataInitializer.RunPhase(loaded ? SingletonDataInitializer.LoadData : SingletonDataInitializer.NewHeroData);
            // A new hero's power is counted once its managers hold their data.
            User.Me.CurHero.RefreshPower();

            IsGameStart = true;
            Singleton<MessageManager>.Instance.CastEvent("Data", "GameStart");
            this.OpenMainWindow();
            this.StartCoroutine(this.StartFight());
        }

        /// <summary>
        /// The fight runs behind the menu from the start: the role models load (their progress
        /// goes to the loading popup), then the stage starts at the hero's farthest stage.
        /// </summary>
        private System.Collections.IEnumerator StartFight()
        {
            bool loaded = false;
            IxdeZo.Stage.StageShell.Instance.Initialize(progress =>
            {
                Singleton<IxdeZo.UI.LoadProgressEvent>.Instance.CastProgress(progress, "Roles");
                loaded = progress >= 1f;
            });
            while (!loaded)
            {
                yield return null;
            }
            IxdeZo.Stage.StageShell.Instance.Start();
        }

        /// <summary>
        /// The one place that opens the main window: the main menu (MenuFixWindow) through the
        /// window manager.
        /// </summary>
        private void OpenMainWindow()
        {
            Singleton<FensaVel.UI.MMUIManager>.Instance.OpenWindow("MenuFixWindow");
        }

        /// <summary>
        /// Logs the player out: saves the hero, stops play and goes back to the login scene.
        /// </summary>
        public void SendLogoutRequest()
        {
            BlockGame = true;
            User.Me.Save();
            IsGameStart = false;
            SceneManager.LoadScene(LoginSceneName);
        }
    }
}
