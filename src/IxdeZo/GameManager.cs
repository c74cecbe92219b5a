using IxdeZo.Data;
using UnityEngine;

namespace IxdeZo
{
    /// <summary>
    /// What the Main scene starts: loads the data tables, runs the managers' [SingletonData]
    /// methods phase by phase, loads the saved player or creates a new one, then opens the main
    /// window.
    /// </summary>
    public class GameManager : MonoSingleton<GameManager>
    {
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

        /// <summary>
        /// The loading popup shows while the views marked auto-load are loaded, one a frame; then
        /// the game starts.
        /// </summary>
        private void Start()
        {
            Singleton<FensaVel.UI.MMUIManager>.Instance.OpenWindow("LoadingPopup");
            MonoSingleton<UIResourcesPreload>.Instance.Init(this.OnLoadProgress);
            // The menu's clock and battery are read again each minute.
            this.InvokeRepeating("RefreshLocalStatus", 60f, 60f);
        }

        private void RefreshLocalStatus()
        {
            Singleton<MessageManager>.Instance.CastEvent("Data", "RefreshLocalStatus");
        }

        private void OnLoadProgress(float progress)
        {
            Singleton<UI.LoadProgressEvent>.Instance.CastProgress(progress, "UI");
            if (progress >= 1f)
            {
                Singleton<FensaVel.UI.MMUIManager>.Instance.CloseWindow("LoadingPopup");
                this.StartGame();
            }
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
            // Heard before the server data's own listener, so the hero is loaded before the login events.
            MonoSingleton<ServerManager>.Instance.OnServerMessageEvent += this.OnLoginAnswer;
            this.StartCoroutine(this.SignIn());
        }

        /// <summary>
        /// Sign-in: with a platform SDK (and no SDK user yet, or after an SDK logout) the SDK's
        /// login answers through its receiver, which has the server verify the account and then
        /// reports MMSDKBrige.StateChange(true); without one the device account is used. Waits a
        /// frame so that the SDK listeners of the scene are set up first.
        /// </summary>
        private System.Collections.IEnumerator SignIn()
        {
            yield return null;
            MMSDKBrige sdk = MonoSingleton<MMSDKBrige>.Instance;
            if (sdk.AndroidSdkType != MMSDKBrige.AndroidSDKType.None && (string.IsNullOrEmpty(MMSDKBrige.SDKUserName) || UI.LoginWindowUI.ShowSDKLogin))
            {
                sdk.OnStateChange -= this.OnSDKStateChange;
                sdk.OnStateChange += this.OnSDKStateChange;
                sdk.Login();
            }
            else
            {
                this.LoginToServer();
            }
        }

        private void OnSDKStateChange(bool isLogin)
        {
            if (isLogin)
            {
                MonoSingleton<MMSDKBrige>.Instance.OnStateChange -= this.OnSDKStateChange;
                this.LoginToServer();
            }
        }

        /// <summary>
        /// Sends the login for the signed-in account. The answer loads the hero first (the saved
        /// one, or else the one the server keeps, with the managers' saves it keeps, or else a new
        /// one), then the managers get the login events, then play begins.
        /// </summary>
        private void LoginToServer()
        {
            UI.LoginWindowUI.ShowSDKLogin = false;
            Singleton<AccountManager>.Instance.LoginEvent -= this.EnterGame;
            Singleton<AccountManager>.Instance.LoginEvent += this.EnterGame;
            Singleton<AccountManager>.Instance.Login();
        }

        private void OnLoginAnswer(string eventName, LitJson.JsonData data)
        {
            if (eventName != "login" || User.Me.CurHero != null)
            {
                return;
            }
            bool local = User.Me.Load();
            bool loaded = local || User.Me.LoadFromServer(data);
            if (!loaded)
            {
                User.Me.CreateHero(NewHeroType, NewHeroName);
            }
            Singleton<AccountManager>.Instance.HeroUUID = User.Me.CurHero.HeroUUID;
            // A hero from the server gets the saves it keeps first (they are kept here as well),
            // so that the managers' LoadData finds them.
            if (loaded && !local)
            {
                User.Me.LoadSavesFromServer(data);
            }
            SingletonDataInitializer.RunPhase(loaded ? SingletonDataInitializer.LoadData : SingletonDataInitializer.NewHeroData);
            // A new hero's power is counted once its managers hold their data; saved, so the
            // server ranks the hero with it.
            User.Me.CurHero.RefreshPower();
            User.Me.Save();
        }

        private void EnterGame()
        {
            Singleton<AccountManager>.Instance.LoginEvent -= this.EnterGame;
            IsGameStart = true;
            BlockGame = false;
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
        /// Logs the player out: saves the hero, stops play, closes the windows and goes back to
        /// sign-in.
        /// </summary>
        public void SendLogoutRequest()
        {
            BlockGame = true;
            User.Me.Save();
            IsGameStart = false;
            LitJson.JsonData data = new LitJson.JsonData();
            data["HeroUUID"] = User.Me.CurHero == null ? string.Empty : User.Me.CurHero.HeroUUID;
            MonoSingleton<ServerManager>.Instance.SendImmediately("logout", data);
            Singleton<AccountManager>.Instance.Logout();
            FensaVel.UI.MMUIManager ui = Singleton<FensaVel.UI.MMUIManager>.Instance;
            foreach (string name in new System.Collections.Generic.List<string>(ui.AllUIWindowInfo.Keys))
            {
                if (ui.IsWindowOpen(name))
                {
                    ui.CloseWindow(name);
                }
            }
            this.StartCoroutine(this.SignIn());
        }

        /// <summary>
        /// The running stage's work of a frame (its timed boss fights).
        /// </summary>
        private void Update()
        {
            if (IsGameStart)
                IxdeZo.Stage.StageShell.Instance.Update();
        }
    }
}
