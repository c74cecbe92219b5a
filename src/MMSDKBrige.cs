using System;
using UnityEngine;

/// <summary>
/// Which platform SDK the game runs with, and the account it signed in with.
/// </summary>
public class MMSDKBrige : MonoSingleton<MMSDKBrige>
{
    public enum AndroidSDKType
    {
        None = 0,
        MiSDK,
        QuickSDK,
        IxviVex,
        FanSDK,
        LinYou,
        Samsung,
        Sanxiang,
        YueWen,
    }

    public static string SDKUserName = string.Empty;

    public static string SessionID = string.Empty;

    public static string Platform_User_ID = string.Empty;

    /// <summary>Raised with the SDK login state after each change.</summary>
    public event Action<bool> OnStateChange;

    public bool IsSDKLogin { get; private set; }

    private AndroidSDKType? sdkType;

    /// <summary>
    /// From the setting GAME_SDK_TYPE (a member name); no SDK when unset.
    /// </summary>
    public AndroidSDKType AndroidSdkType
    {
        get
        {
            if (sdkType == null)
            {
                AndroidSDKType type;
                string setting = Environment.GetEnvironmentVariable("GAME_SDK_TYPE");
                sdkType = !string.IsNullOrEmpty(setting) && Enum.TryParse(setting, true, out type) ? type : AndroidSDKType.None;
            }
            return sdkType.Value;
        }
        set
        {
            sdkType = value;
        }
    }

    public void StateChange(bool isLogin)
    {
        IsSDKLogin = isLogin;
        Debug.Log("SDK login state: " + isLogin + " user: " + SDKUserName);
        if (OnStateChange != null)
        {
            OnStateChange(isLogin);
        }
    }

    /// <summary>
    /// Asks the platform SDK to sign in; its answer comes back to the SDK's receiver.
    /// </summary>
    public void Login()
    {
        switch (AndroidSdkType)
        {
            case AndroidSDKType.IxviVex:
                IxviVexBrige.Login();
                break;
            case AndroidSDKType.QuickSDK:
                quicksdk.QuickSDK.getInstance().login();
                break;
            case AndroidSDKType.FanSDK:
                FanSDKBrige.Login();
                break;
            case AndroidSDKType.LinYou:
                LinYouSDKBrige.Login();
                break;
            case AndroidSDKType.Samsung:
                SamsungSDKBrige.Login();
                break;
            case AndroidSDKType.Sanxiang:
                SanxiangSDK.Login();
                break;
            case AndroidSDKType.YueWen:
                YueWenSDKBrige.Login();
                break;
        }
    }
    /// <summary>
    /// Asks the platform SDK to log out; its answer (LogoutSuccess, onLogoutSuccess) sends the
    /// logout to the server. With no SDK that logs out, the logout goes at once.
    /// </summary>
    public void Logout()
    {
        switch (AndroidSdkType)
        {
            case AndroidSDKType.QuickSDK:
                quicksdk.QuickSDK.getInstance().logout();
                break;
            case AndroidSDKType.LinYou:
                LinYouSDKBrige.Logout();
                break;
            case AndroidSDKType.YueWen:
                YueWenSDKBrige.Logout();
                break;
            default:
                MonoSingleton<IxdeZo.GameManager>.Instance.SendLogoutRequest();
                break;
        }
    }

    /// <summary>
    /// Asks the platform SDK to switch the account; an SDK with no switch of its own logs out, and
    /// its sign-in follows.
    /// </summary>
    public void SwitchAccount()
    {
        if (AndroidSdkType == AndroidSDKType.LinYou)
        {
            LinYouSDKBrige.SwitchAccount();
            return;
        }
        this.Logout();
    }

    /// <summary>
    /// The current hero as the quicksdk role it reports.
    /// </summary>
    public quicksdk.GameRoleInfo GameRoleInfo
    {
        get
        {
            IxdeZo.Data.HeroInfo hero = IxdeZo.User.Me.CurHero;
            quicksdk.GameRoleInfo role = new quicksdk.GameRoleInfo();
            role.serverID = "1";
            role.serverName = SDKBridge.GetArea();
            role.gameRoleName = hero.UserHeroName;
            role.gameRoleID = hero.HeroUUID;
            role.gameUserLevel = hero.CurLevel.ToString();
            role.vipLevel = Singleton<IxdeZo.Data.PrivilegeManager>.Instance.UserPrivilege.ToString();
            role.gameUserBalance = hero.Diamond.ToString();
            role.partyName = string.Empty;
            return role;
        }
    }

    /// <summary>
    /// Signs in through QQ on the platform side; its answer comes back to the SDK's receiver as
    /// for Login (while LoginWindowUI.IsBinding is set, as binding this account).
    /// </summary>
    public void QQLogin()
    {
        this.PlatformLogin("QQLogin");
    }

    /// <summary>
    /// Signs in through WeChat on the platform side, as QQLogin.
    /// </summary>
    public void WeChatLogin()
    {
        this.PlatformLogin("WeChatLogin");
    }

    private void PlatformLogin(string method)
    {
        using (AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject activity = player.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                activity.Call(method);
            }
        }
    }
}
