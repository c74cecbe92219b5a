// Stand-in for the quicksdk platform SDK: sign-in answers with a local user through the listener; payment always answers cancelled (unpaid).
using System;
using System.Collections;
using UnityEngine;

namespace quicksdk
{
    public class QuickSDK
    {
        static QuickSDK instance;

        QuickSDKListener listener;

        /// <summary>The channel this build runs under: none here.</summary>
        const int LocalChannelType = 0;
        const string LocalChannelName = "local";
        const string UidKey = "quicksdk.uid";

        public static QuickSDK getInstance()
        {
            if (instance == null)
                instance = new QuickSDK();
            return instance;
        }

        /// <summary>As on a device, the SDK answers its initialisation once a listener is set.</summary>
        public void setListener(QuickSDKListener listener)
        {
            this.listener = listener;
            Answer(l => l.onInitSuccess());
        }

        public int channelType()
        {
            return LocalChannelType;
        }

        public string channelName()
        {
            return LocalChannelName;
        }

        /// <summary>Signs in the user of this device: a uid kept in PlayerPrefs, a fresh token each time.</summary>
        public void login()
        {
            if (!PlayerPrefs.HasKey(UidKey))
            {
                PlayerPrefs.SetString(UidKey, Guid.NewGuid().ToString("N").Substring(0, 12));
                PlayerPrefs.Save();
            }
            UserInfo user = new UserInfo
            {
                uid = PlayerPrefs.GetString(UidKey),
                userName = "local",
                token = Guid.NewGuid().ToString("N")
            };
            Answer(l => l.onLoginSuccess(user));
        }

        public void logout()
        {
            Answer(l => l.onLogoutSuccess());
        }

        /// <summary>No payment is taken here: every order answers cancelled.</summary>
        public void pay(OrderInfo order, GameRoleInfo role)
        {
            PayResult result = new PayResult { cpOrderId = order == null ? null : order.cpOrderID, extraParam = order == null ? null : order.extraParam };
            Answer(l => l.onPayCancel(result));
        }

        public void updateRole(GameRoleInfo role)
        {
            // Role data only goes to the log here, and the game role is not passed on, whereas the
            // QuickSDK it imitates reports it to the platform.
            Debug.Log("quicksdk: role " + (role == null ? "" : role.gameRoleName + " level " + role.gameUserLevel));
        }

        public void exitGame()
        {
            Application.Quit();
        }

        /// <summary>The SDK calls back on a later frame, through the listener object.</summary>
        void Answer(Action<QuickSDKListener> callback)
        {
            if (listener == null)
                return;
            listener.StartCoroutine(NextFrame(listener, callback));
        }

        static IEnumerator NextFrame(QuickSDKListener listener, Action<QuickSDKListener> callback)
        {
            yield return null;
            callback(listener);
        }
    }

    public abstract class QuickSDKListener : MonoBehaviour
    {
        public abstract void onInitSuccess();
        public abstract void onInitFailed(ErrorMsg errMsg);
        public abstract void onLoginSuccess(UserInfo userInfo);
        public abstract void onLoginFailed(ErrorMsg errMsg);
        public abstract void onSwitchAccountSuccess(UserInfo userInfo);
        public abstract void onLogoutSuccess();
        public abstract void onPaySuccess(PayResult payResult);
        public abstract void onPayCancel(PayResult payResult);
        public abstract void onPayFailed(PayResult payResult);
        public abstract void onExitSuccess();
        public abstract void onShareSuccess();
        public abstract void onShareCancel();
        public abstract void onShareFiled(ErrorMsg errMsg);
    }

    public class UserInfo
    {
        public string uid;
        public string userName;
        public string token;
    }

    public class ErrorMsg
    {
        public string errMsg;
    }

    public class PayResult
    {
        public string orderId;
        public string cpOrderId;
        public string extraParam;
    }

    public class OrderInfo
    {
        public string goodsID;
        public string goodsName;
        public string goodsDesc;
        public string cpOrderID;
        public string extraParam;
        public int count;
        public double amount;
        public double price;
    }

    public class GameRoleInfo
    {
        public string serverID;
        public string serverName;
        public string gameRoleName;
        public string gameRoleID;
        public string gameUserLevel;
        public string vipLevel;
        public string gameUserBalance;
        public string partyName;
    }
}
