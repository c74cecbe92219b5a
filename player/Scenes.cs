// The scenes as the engine would load them: each builder creates only the objects the code needs,
// with their serialized fields.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Player
{
    public static class Scenes
    {
        /// <summary>
        /// Program.Boot calls this before it loads "Splash", so each name here is what
        /// SceneManager.LoadScene is given; the builder then creates that scene's objects.
        /// </summary>
        public static void Register()
        {
            SceneManager.Register("Splash", BuildSplash);
            SceneManager.Register("Intro", BuildIntro);
            SceneManager.Register("Main", BuildMain);
        }

        static void BuildSplash()
        {
            GameObject ui = new GameObject("SplashUI");
            Image image = Child(ui, "SplashImage").AddComponent<Image>();
            Image image2 = Child(ui, "SplashImage2").AddComponent<Image>();
            // Both images start fully transparent (alpha 0), which UiDriver.Show prints as
            // "alpha=0.00".
            image.color = new Color(1f, 1f, 1f, 0f);
            image2.color = new Color(1f, 1f, 1f, 0f);
            // The field names are strings matched against SplashSceneManager's serialized fields,
            // so renaming a field there means renaming it here too.
            Add<SplashSceneManager>(new GameObject("SplashSceneManager"), ("UI", ui), ("splashImage", image), ("splashImage2", image2));
        }

        static void BuildIntro()
        {
            GameObject ui = new GameObject("IntroUI");
            Image image = Child(ui, "SplashImage").AddComponent<Image>();
            image.color = new Color(1f, 1f, 1f, 0f);
            Add<PlayMovie>(new GameObject("PlayMovie"), ("splashImage", image), ("UI", ui));
        }

        static void BuildMain()
        {
            new GameObject("GameManager").AddComponent<IxdeZo.GameManager>();
            // The platform SDKs' receivers: the objects their answers are sent to.
            new GameObject("SDKMessageManager").AddComponent<SDKMessageManager>();
            new GameObject("IxviVexReceiver").AddComponent<IxviVexReceiver>();
            new GameObject("QuickSDKEventListener").AddComponent<QuickSDKEventListener>();
            new GameObject("DataAnalysisManager").AddComponent<DataAnalysisManager>();
            // A build for one of these SDKs holds its bridge, which the SDK's answers go to.
            switch (MonoSingleton<MMSDKBrige>.Instance.AndroidSdkType)
            {
                // An SDK type not listed here gets no bridge object, and the switch ends without
                // adding one.
                case MMSDKBrige.AndroidSDKType.FanSDK:
                    new GameObject("FanSDKBrige").AddComponent<FanSDKBrige>();
                    break;
                case MMSDKBrige.AndroidSDKType.LinYou:
                    new GameObject("LinYouSDKBrige").AddComponent<LinYouSDKBrige>();
                    break;
                case MMSDKBrige.AndroidSDKType.Samsung:
                    new GameObject("SamsungSDKBrige").AddComponent<SamsungSDKBrige>();
                    break;
                case MMSDKBrige.AndroidSDKType.Sanxiang:
                    new GameObject("SanxiangSDK").AddComponent<SanxiangSDK>();
                    break;
                case MMSDKBrige.AndroidSDKType.YueWen:
                    new GameObject("YueWenSDKBrige").AddComponent<YueWenSDKBrige>();
                    break;
            }
        }

        static GameObject Child(GameObject parent, string name)
        {
            GameObject go = new GameObject(name);
            // Passing false keeps the child's local transform as created rather than adjusting it
            // to keep its world position under the parent.
            go.transform.SetParent(parent.transform, false);
            return go;
        }

        /// <summary>Adds the game's script with its serialized fields set before Awake, as a scene does.</summary>
        static T Add<T>(GameObject go, params (string field, object value)[] fields) where T : Component
        {
            // With the object inactive, AddComponent does not run Awake yet, so the fields set
            // below are already in place when Awake runs.
            go.SetActive(false);
            T c = go.AddComponent<T>();
            foreach ((string field, object value) in fields)
                Engine.SetSerialized(c, field, value);
            // Reactivating runs Awake (and OnEnable) now that every serialized field is set.
            go.SetActive(true);
            return c;
        }
    }
}
