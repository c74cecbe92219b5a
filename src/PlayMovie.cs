/*
 * Plays the intro movie once the splash sequence signals it has finished, then hides the switch to
 * the Main scene behind a fade of splashImage. It waits on the static SplashSceneManager.SplashEnd
 * flag, clears it while it runs and sets it again at the end. It also stores the PlayerPrefs key
 * "movie", which SplashSceneManager checks to skip the Intro scene on later launches.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayMovie : MonoBehaviour 
{
    [SerializeField]
    private Image splashImage;

    [SerializeField]
    private GameObject UI;

    private float fadeInTime = 0.3f;
    private float fadeOutTime = 0.3f;

    private string filePath = Application.streamingAssetsPath + "/Intro.mp4";

    /// <summary>
    /// Both objects survive the load of Main, so the coroutine can still run the fade-out after the
    /// scene has changed.
    /// </summary>
    void Awake()
    {
        DontDestroyOnLoad(UI);
        DontDestroyOnLoad(gameObject);
    }

    void Start()
    {
        StartCoroutine(WaitToPlay());
    }

    IEnumerator WaitToPlay()
    {
        // Wait for splash screen end
        while(SplashSceneManager.SplashEnd == false)
            yield return null;

        // The flag is cleared so that it reads true again only after this sequence has finished.
        SplashSceneManager.SplashEnd = false;

        Handheld.PlayFullScreenMovie("Intro.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        PlayerPrefs.SetInt("movie", 1);

        // Wait for some delay after screen cancelled
        yield return new WaitForSeconds(0.5f);

        float amount = 0.0f;

        while (amount < 1.0f)
        {
            // With a 0.02 s step, each pass adds 0.02 / 0.3 ≈ 0.067, so full opacity takes about
            // 15 passes, and the last pass may go past 1.
            amount += Time.deltaTime / fadeInTime;
            splashImage.color = new Color(1f, 1f, 1f, amount);
            yield return new WaitForFixedUpdate();
        }

        // Run real game loading
        AsyncOperation operation = SceneManager.LoadSceneAsync("Main");
        yield return operation;

        yield return new WaitForSeconds(0.1f);

        amount = 1f;

        while (amount > 0f)
        {
            amount -= Time.deltaTime / fadeOutTime;
            splashImage.color = new Color(1f, 1f, 1f, amount);
            yield return new WaitForFixedUpdate();
        }

        SplashSceneManager.SplashEnd = true;
        Destroy(UI);
        Destroy(gameObject);
    }
}
