namespace IxdeZo.UI
{
    /// <summary>
    /// The sign-in step's flags: ShowSDKLogin asks the next sign-in to go through the platform
    /// SDK's login again (set after an SDK logout); IsBinding marks the next SDK login as binding
    /// this account rather than a new login.
    /// </summary>
    public class LoginWindowUI
    {
        public static bool ShowSDKLogin;

        public static bool IsBinding;
    }
}
