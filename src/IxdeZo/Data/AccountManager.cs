using System;
using LitJson;
using UnityEngine;

namespace IxdeZo.Data
{
    /// <summary>
    /// The player's account on the server: the device id, the login, and the events that hand the
    /// login answer to the managers.
    /// </summary>
    public class AccountManager : Singleton<AccountManager>
    {
        public delegate void ServerDataEventHandler(JsonData data);

        public delegate void ResetEventHandler(JsonData data);

        /// <summary>The login answer: the data the server keeps for this account.</summary>
        public event ServerDataEventHandler ServerDataEvent;

        /// <summary>The login answer again, for the daily resets (needRefreshSignUp, needRefreshCommonData).</summary>
        public event ResetEventHandler ResetEvent;

        public event Action LoginEvent;

        private const string DeviceIdKey = "_DeviceId";

        public bool IsLogin { get; private set; }

        /// <summary>The current hero's UUID as the game last told it; sent with each server command.</summary>
        public string HeroUUID { get; set; }

        public string DeviceId
        {
            get
            {
                string id = PlayerPrefs.GetString(DeviceIdKey, string.Empty);
                if (string.IsNullOrEmpty(id))
                {
                    id = Guid.NewGuid().ToString("N");
                    PlayerPrefs.SetString(DeviceIdKey, id);
                    PlayerPrefs.Save();
                }
                return id;
            }
        }

        public void Login()
        {
            Singleton<ServerDataManager>.Instance.SendServerDataRequest();
        }

        /// <summary>
        /// Called with the login answer.
        /// </summary>
        public void OnLogin(JsonData data)
        {
            IsLogin = true;
            if (ServerDataEvent != null)
            {
                ServerDataEvent(data);
            }
            if (ResetEvent != null)
            {
                ResetEvent(data);
            }
            if (LoginEvent != null)
            {
                LoginEvent();
            }
        }

        public void Logout()
        {
            IsLogin = false;
        }

        [SingletonData("InitEventListener", new string[0])]
        public override void InitEventListener()
        {
            MonoSingleton<ServerManager>.Instance.OnServerMessageEvent += new ServerManager.OnServerMessageDelegate(this.HandleServerMessage);
        }

        /// <summary>
        /// Asks the server for the new hero name; the diamonds are paid when it agrees.
        /// </summary>
        public void AskForChangeName(string newName)
        {
            JsonData data = new JsonData();
            data["name"] = newName;
            MonoSingleton<ServerManager>.Instance.Send("changeName", data, "changeName");
        }

        private void HandleServerMessage(string key, JsonData data)
        {
            if (key != "changeName")
            {
                return;
            }
            System.Collections.IDictionary dict = data as System.Collections.IDictionary;
            if (dict != null && dict.Contains("error") && data["error"] != null)
            {
                MessageHelper.ShowShortMessage(new string[] { data["error"].ToString() });
                return;
            }
            HeroInfo hero = User.Me.CurHero;
            hero.AddDiamond(-(Singleton<CommonData>.Instance.ChangeNamePrice));
            hero.UserHeroName = data["name"].ToString();
            User.Me.Save();
            Singleton<MessageManager>.Instance.CastEvent("Data", "ChangeName");
            Singleton<FensaVel.UI.MMUIManager>.Instance.CloseWindow("ChangeNamePopup");
            MessageHelper.ShowShortMessage(new string[] { "改名成功！" });
        }
    }
}
