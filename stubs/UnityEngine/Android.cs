// Stand-in for the engine's Android bridge: the platform SDK side (login answers with a user id, logout answers logged out, pay answers cancelled).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        /// <summary>Every call the game made on the Java side, "method(arg, ...)", oldest first.</summary>
        public static readonly List<string> Calls = new List<string>();

        /// <summary>The receiver set through _FromUnity_SetMessageReceiver (object name, method).</summary>
        private static string receiverObject;
        private static string receiverMethod;

        protected readonly string className;

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
        }

        public void Call(string methodName, params object[] args)
        {
            Record(methodName, args);
            switch (methodName)
            {
                case "_FromUnity_SetMessageReceiver":
                    receiverObject = (string)args[0];
                    receiverMethod = (string)args[1];
                    break;
                case "_FromUnity_Login":
                    Answer("{\"ReturnType\":\"Login\",\"Success\":true,\"AccountUID\":" + NumericUserId() + "}");
                    break;
                case "_FromUnity_Pay":
                    Answer("{\"ReturnType\":\"Pay\",\"Success\":false}");
                    break;
                case "Login":
                case "QQLogin":
                case "WeChatLogin":
                    Login();
                    break;
                case "Pay":
                    PayCancelled();
                    break;
                case "Logout":
                case "SwitchAccount":
                    Logout();
                    break;
            }
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Record(methodName, args);
            // Device identifiers and the signature are not readable here: empty, as on a device
            // that refuses them.
            if (typeof(T) == typeof(string))
            {
                return (T)(object)string.Empty;
            }
            return default(T);
        }

        public void Dispose()
        {
        }

        private static void Record(string methodName, object[] args)
        {
            var text = new StringBuilder(methodName).Append('(');
            for (int i = 0; args != null && i < args.Length; i++)
            {
                text.Append(i > 0 ? ", " : string.Empty).Append(args[i]);
            }
            Calls.Add(text.Append(')').ToString());
        }

        /// <summary>GAME_SDK_TYPE: the SDK the platform side plays (MiSDK, QuickSDK, IxviVex, ...).</summary>
        public static string SdkType
        {
            get { return Environment.GetEnvironmentVariable("GAME_SDK_TYPE") ?? string.Empty; }
        }

        /// <summary>GAME_SDK_USER: the user id the platform login answers with.</summary>
        public static string UserId
        {
            get
            {
                string user = Environment.GetEnvironmentVariable("GAME_SDK_USER");
                return string.IsNullOrEmpty(user) ? "10001" : user;
            }
        }

        private static string NumericUserId()
        {
            long id;
            return long.TryParse(UserId, out id) ? id.ToString() : ((long)(uint)UserId.GetHashCode()).ToString();
        }

        private static void Login()
        {
            string token = Guid.NewGuid().ToString("N");
            switch (SdkType)
            {
                case "IxviVex":
                    SendToReceiver("LoginSuccess", "{\"uId\":\"" + UserId + "\",\"sessionId\":\"" + token + "\"}");
                    break;
                case "FanSDK":
                    SendToReceiver("LoginSuccess", UserId);
                    break;
                case "Sanxiang":
                    SendToReceiver("LoginResult", "1|{\"uid\":\"" + UserId + "\",\"token\":\"" + token + "\"}");
                    break;
                case "LinYou":
                    SendToReceiver("LoginResult", "{\"uid\":\"" + UserId + "\",\"token\":\"" + token + "\"}");
                    break;
                case "YueWen":
                    // Its answer is a token alone, which names the user (the server reads it back).
                    SendToReceiver("LoginResult", UserId + "." + token);
                    break;
                case "Samsung":
                    SendToReceiver("LoginResult", UserId);
                    break;
            }
        }

        /// <summary>The SDK's account is logged out (a switch of account starts with that too).</summary>
        private static void Logout()
        {
            switch (SdkType)
            {
                case "LinYou":
                case "YueWen":
                    SendToReceiver("LogoutSuccess", string.Empty);
                    break;
            }
        }

        private static void PayCancelled()
        {
            switch (SdkType)
            {
                case "IxviVex":
                    SendToReceiver("PayResult", "{\"code\":-1,\"orderId\":\"\"}");
                    break;
                case "LinYou":
                    SendToReceiver("PayResult", "{\"code\":-1}");
                    break;
            }
        }

        private static void Answer(string json)
        {
            if (string.IsNullOrEmpty(receiverObject))
            {
                return;
            }
            GameObject receiver = GameObject.Find(receiverObject);
            if (receiver != null)
            {
                receiver.SendMessage(receiverMethod, json);
            }
        }

        /// <summary>As UnitySendMessage: to the live object whose script has the method.</summary>
        private static void SendToReceiver(string methodName, string message)
        {
            foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
            {
                if (behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(string) }, null) != null)
                {
                    behaviour.gameObject.SendMessage(methodName, message);
                    return;
                }
            }
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }

        public T GetStatic<T>(string fieldName)
        {
            if (typeof(T) == typeof(AndroidJavaObject))
            {
                // UnityPlayer.currentActivity: the activity the SDK calls go to.
                return (T)(object)new AndroidJavaObject("android.app.Activity");
            }
            return default(T);
        }
    }
}
