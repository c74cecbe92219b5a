/// <summary>
/// The sign-in flags as the global SDK listeners name them; the same flags as IxdeZo.UI.LoginWindowUI.
/// </summary>
public class LoginWindowUI
{
    public static bool ShowSDKLogin
    {
        get { return IxdeZo.UI.LoginWindowUI.ShowSDKLogin; }
        set { IxdeZo.UI.LoginWindowUI.ShowSDKLogin = value; }
    }
}
