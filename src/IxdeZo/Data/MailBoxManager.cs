/*
 * Mirrors the server's mail list for the current hero and claims attachments through it. Each
 * login triggers a list request, and claiming sends an array of mail ids. Both replies come back
 * through HandleServerMessage, which either rebuilds the list or grants rewards, then casts "Data"
 * events for the UI.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;

namespace IxdeZo.Data
{
    /// <summary>
    /// The mails in the player's box; IsNewMailInBox is set when a mail arrives and cleared when
    /// the box is opened. The mails live on the server: "getMailList" answers with "mails",
    /// "receiveMail" with the claimed mail ids in "received" (or "error").
    /// </summary>
    public class MailBoxManager : Singleton<MailBoxManager>
    {
        public List<MailData> CurrentMailDataList = new List<MailData>();

        public bool IsNewMailInBox;

        /// <summary>
        /// The mail the read popup shows.
        /// </summary>
        public MailData BeingReadingMail;

        /// <summary>
        /// A mail added here is local only: it is not sent to the server, and the next
        /// "getMailList" reply replaces the whole list.
        /// </summary>
        public void ReceiveAMail(MailData mail)
        {
            this.CurrentMailDataList.Add(mail);
            this.IsNewMailInBox = true;
            Singleton<MessageManager>.Instance.CastEvent("Data", "RecieveAMail");
        }

        [SingletonData("InitEventListener")]
        public override void InitEventListener()
        {
            MonoSingleton<ServerManager>.Instance.OnServerMessageEvent += this.HandleServerMessage;
            // AskForServerData runs on every LoginEvent, so each login rebuilds the mail list from
            // the server.
            Singleton<AccountManager>.Instance.LoginEvent += this.AskForServerData;
        }

        public void AskForServerData()
        {
            this.Send("getMailList", new JsonData());
        }

        /// <summary>
        /// Claims the attachments of one mail; a mail already received is not asked for again.
        /// </summary>
        public void TryReceiveAMail(MailData mail)
        {
            if (mail == null || mail.IsReceived)
            {
                return;
            }
            JsonData ids = new JsonData();
            // Typed as an array so mailIds goes out as a JSON array even when it holds a single
            // id.
            ids.SetJsonType(JsonType.Array);
            ids.Add(mail.MailId);
            JsonData data = new JsonData();
            data["mailIds"] = ids;
            this.Send("receiveMail", data);
        }

        public void TryReceiveAllMails()
        {
            JsonData ids = new JsonData();
            ids.SetJsonType(JsonType.Array);
            foreach (MailData mail in this.CurrentMailDataList)
            {
                if (!mail.IsReceived)
                {
                    ids.Add(mail.MailId);
                }
            }
            // When every mail is already received, or the box is empty, a short message is shown
            // and no request goes out.
            if (ids.Count == 0)
            {
                MessageHelper.ShowShortMessage("没有可以领取的邮件！");
                return;
            }
            JsonData data = new JsonData();
            data["mailIds"] = ids;
            this.Send("receiveMail", data);
        }

        private void Send(string cmd, JsonData data)
        {
            if (User.Me.CurHero != null)
            {
                // With no hero selected, the request goes out without HeroUUID.
                data["HeroUUID"] = User.Me.CurHero.HeroUUID;
            }
            MonoSingleton<ServerManager>.Instance.Send(cmd, data, cmd);
        }

        public void HandleServerMessage(string key, JsonData data)
        {
            if (key != "getMailList" && key != "receiveMail")
            {
                return;
            }
            // An unreadable answer is dropped without any event, so listeners waiting on
            // "getMailList" hear nothing.
            if (!ServerManager.IsReadableAnswer(data))
            {
                return;
            }
            if (key == "getMailList")
            {
                this.ReadMailList(data["mails"]);
                // "ZeroMail" is cast for an empty list, otherwise "RecieveAMail"; "getMailList" is
                // cast after either one.
                Singleton<MessageManager>.Instance.CastEvent("Data", this.CurrentMailDataList.Count == 0 ? "ZeroMail" : "RecieveAMail");
                Singleton<MessageManager>.Instance.CastEvent("Data", "getMailList");
                return;
            }
            // Only what the server marked received now is granted, so a mail is granted once.
            List<CommonRewardData> rewards = new List<CommonRewardData>();
            JsonData received = data["received"];
            // A null "received" counts as no ids. Example: received [3, 5, 3], where mail 3 is
            // unclaimed with two rewards and mail 5 is already claimed. Mail 3 is marked and adds
            // two rewards, mail 5 is skipped, and the second 3 is skipped because it is now
            // received, so the two rewards are granted once.
            for (int i = 0; received != null && i < received.Count; i++)
            {
                int id = (int)received[i];
                MailData mail = this.CurrentMailDataList.Find(m => m.MailId == id);
                if (mail != null && !mail.IsReceived)
                {
                    mail.IsReceived = true;
                    rewards.AddRange(mail.RewardInMailList);
                }
            }
            if (rewards.Count > 0)
            {
                RewardHelper.GetReward(rewards, RewardSourceType.Mail);
                MessageHelper.ShowShortMessage("领取成功！");
            }
            // Cast even when nothing was granted, so the box view refreshes after every readable
            // reply.
            Singleton<MessageManager>.Instance.CastEvent("Data", "RecieveAMail");
        }

        private void ReadMailList(JsonData list)
        {
            // The reply replaces every mail, including any added through ReceiveAMail.
            this.CurrentMailDataList.Clear();
            for (int i = 0; list != null && i < list.Count; i++)
            {
                JsonData row = list[i];
                MailData mail = new MailData();
                mail.MailId = (int)row["MailId"];
                mail.MailTitle = row["MailTitle"].ToString();
                mail.MailText = row["MailText"].ToString();
                mail.SenderName = row["SenderName"].ToString();
                mail.SendTime = row["SendTime"].ToString();
                mail.IsReceived = (bool)row["IsReceived"];
                JsonData rewards = row["Rewards"];
                for (int j = 0; rewards != null && j < rewards.Count; j++)
                {
                    // RewardType is parsed by enum name, so it must match a CommonRewardType
                    // member; Enum.Parse throws otherwise.
                    CommonRewardType type = (CommonRewardType)Enum.Parse(typeof(CommonRewardType), rewards[j]["RewardType"].ToString());
                    mail.RewardInMailList.Add(new CommonRewardData(type, (int)rewards[j]["RewardID"], (int)rewards[j]["Value"]));
                }
                this.CurrentMailDataList.Add(mail);
                // This only ever sets the flag: a list in which every mail is received leaves
                // IsNewMailInBox as it was.
                if (!mail.IsReceived)
                {
                    this.IsNewMailInBox = true;
                }
            }
        }
    }
}
