/*
 * Fades in a splash image, picks the next scene, loads it and fades back out, then sets the static
 * SplashEnd flag and destroys itself. Until PlayMovie has stored the PlayerPrefs "movie" key, it
 * loads Intro, where PlayMovie waits on SplashEnd; otherwise it goes straight to Main.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SplashSceneManager : MonoBehaviour
{
    [SerializeField]
    private GameObject UI;

    [SerializeField]
    private Image splashImage;

    [SerializeField]
    private Image splashImage2;

    public static bool SplashEnd;

    /// <summary>
    /// The fallback channel name that SDKBridge.GetChannelID returns, unless IsQuickSDK is set on
    /// Android.
    /// </summary>
    public static string channelName = "ixvivex";

    public static bool IsQuickSDK;

    private float fadeInTime = 0.3f;
    private float fadeOutTime = 0.3f;

    /// <summary>
    /// Kept across the scene load, so SplashEffect keeps running after Intro or Main has replaced
    /// this scene.
    /// </summary>
    void Awake()
    {
        DontDestroyOnLoad(UI);
        DontDestroyOnLoad(gameObject);
    }

    // Use this for initialization
    void Start()
    {
        StartCoroutine(SplashEffect());

        IxviVexDataLog.LogDeviceUser();
    }

    IEnumerator SplashEffect()
    {
        var sceneName = "Main";

        // First Fade In
        var amount = 0.0f;

        while (amount < 1.0f)
        {
            amount += Time.deltaTime / fadeInTime;
            splashImage.color = new Color(1f, 1f, 1f, amount);
            yield return new WaitForFixedUpdate();
        }

        if(!PlayerPrefs.HasKey("movie"))
        {
            sceneName = "Intro";
            yield return new WaitForSeconds(1f);
        }

        // Run real game loading
        AsyncOperation operation = SceneManager.LoadSceneAsync(sceneName);
        yield return operation;

        yield return new WaitForSeconds(0.1f);

        amount = 1f;

        while (amount > 0f)
        {
            amount -= Time.deltaTime / fadeOutTime;
            splashImage.color = new Color(1f, 1f, 1f, amount);
            yield return new WaitForFixedUpdate();
        }

        yield return new WaitForSeconds(0.3f);

        // Set flag for movie
        SplashEnd = true;
        Destroy(UI);
        Destroy(gameObject);
    }
}
