/*
 * Runs the game's startup logo sequence and its scene transitions from one object that survives
 * scene loads. Scene changes follow one pattern: fadeWidget fades to opaque, Application.LoadLevel
 * is called, and Application.isLoadingLevel is polled each frame until the new scene is ready. The
 * cover then fades back out, with SoundManagerBehavior cues along the way. Reset, game and menu
 * loads share the IsLoading flag so that only one of them runs at a time. QuitGame and the startup
 * sequence do not check that flag. Other code reaches the object through Instance.
 */
using System.Collections;
using UnityEngine;

public class LoadingScreenBehavior : MonoBehaviour
{
    /// <summary>
    /// This is the covering widget whose alpha FadeRunner moves between 0 and 1 around each scene
    /// change.
    /// </summary>
    public UIWidget fadeWidget;
    public UIWidget logoWidget;
    public UIWidget levelWidget;
    public UIWidget messageWidget;
    public UI2DSprite away1Sprite;
    public UI2DSprite away2Sprite;
    public UI2DSprite nameSprite;
    public UILabel yearLabel;
    public UILabel infoLabel;
    public bool isBetaBuild;

    /// <summary>
    /// ResetGame, LoadGameScene and LoadMenuScene set this flag, and their runners clear it at the
    /// end. While it is true, further calls to those three are dropped rather than queued.
    /// </summary>
    private bool IsLoading { get; set; }

    public void Awake()
    {
        // Keeps this object alive across LoadLevel so its coroutines continue after the scene they
        // started in is unloaded. Startup runs on every Awake, including when Instance has to
        // instantiate the prefab.
        DontDestroyOnLoad(gameObject);
        StartGame();
    }

    private void StartGame()
    {
        StartCoroutine(StartGameRunner());
    }

    private IEnumerator StartGameRunner()
    {
        yield return new WaitForSeconds(2f);
        SoundManagerBehavior.Instance.PlayComputerStart();
        yield return StartCoroutine(LogoFadeRunner());
        // LoadLevel only starts the change. The loop below holds the next steps until the new
        // scene is in place.
        Application.LoadLevel("Menu");

        while (Application.isLoadingLevel)
        {
            yield return null;
        }

        SoundManagerBehavior.Instance.PlayXPTurnOn();
        SoundManagerBehavior.Instance.PlayAmbientLoop();
        float time = 0f;
        float tweenDuration = 1f;
        Vector3 startPos = new Vector3(0f, 160f, 0f);
        Vector3 endPos = new Vector3(-180f, 160f, 0f);

        // Slides the logo 180 units left over 1 second. QuadEaseOut reshapes time/duration, and
        // endPos is assigned after the loop because the last frame stops short of t = 1.
        while (time < tweenDuration)
        {
            logoWidget.transform.localPosition = Vector3.Lerp(startPos, endPos, ChatValues.QuadEaseOut(time / tweenDuration));
            time += Time.deltaTime;
            yield return null;
        }

        logoWidget.transform.localPosition = endPos;
        // Direction -1 fades the cover from 1 to 0 to show the menu, and only then is the logo
        // hidden.
        yield return StartCoroutine(FadeRunner(-1, 1f));
        logoWidget.alpha = 0f;
    }

    public void QuitGame()
    {
        StartCoroutine(QuitGameRunner());
    }

    private IEnumerator QuitGameRunner()
    {
        SoundManagerBehavior.Instance.PlayXPTurnOff();
        yield return StartCoroutine(FadeRunner(1, 1f));
        yield return new WaitForSeconds(1f);
        Application.Quit();
    }

    public void ResetGame()
    {
        // A second call while any guarded transition is running does nothing.
        if (!IsLoading)
        {
            IsLoading = true;
            StartCoroutine(ResetGameRunner());
        }
    }

    private IEnumerator ResetGameRunner()
    {
        yield return StartCoroutine(FadeRunner(1, 0.5f));
        // Saved PlayerPrefs are cleared only after the screen is fully covered, and then Splash is
        // loaded.
        PlayerPrefs.DeleteAll();
        Application.LoadLevel("Splash");

        while (Application.isLoadingLevel)
        {
            yield return null;
        }

        // The flag is cleared before this persistent object destroys itself once Splash has
        // loaded.
        IsLoading = false;
        Destroy(gameObject);
    }

    public void LoadGameScene(int chapterIndex)
    {
        if (!IsLoading)
        {
            IsLoading = true;
            StartCoroutine(LoadGameRunner(chapterIndex));
        }
    }

    private IEnumerator LoadGameRunner(int chapterIndex)
    {
        yield return StartCoroutine(FadeRunner(1, 0.5f));
        Application.LoadLevel("Game");

        while (Application.isLoadingLevel)
        {
            yield return null;
        }

        // The labels are filled after Game has loaded, while the cover is still opaque.
        // InfoFadeRunner then shows them for about 3 seconds (0.5 in, 2 held, 0.5 out) before the
        // chapter is loaded and the cover fades out.
        infoLabel.text = ChatValues.GetInfoForChapterIndex(chapterIndex);
        yearLabel.text = ChatValues.GetYearForChapterIndex(chapterIndex);
        SoundManagerBehavior.Instance.PlayHardrive();
        yield return StartCoroutine(InfoFadeRunner());
        ScriptLoaderBehavior.Instance.LoadChapter(chapterIndex);
        SoundManagerBehavior.Instance.PlayXPLogIn();
        yield return StartCoroutine(FadeRunner(-1, 0.5f));
        IsLoading = false;
    }

    public void LoadMenuScene(bool showMessage = false)
    {
        if (!IsLoading)
        {
            IsLoading = true;
            StartCoroutine(LoadMenuRunner(showMessage));
        }
    }

    private IEnumerator LoadMenuRunner(bool showMessage)
    {
        SoundManagerBehavior.Instance.PlayXPLogOut();
        yield return StartCoroutine(FadeRunner(1, 0.5f));

        // The optional message card adds about 3.5 seconds (0.5 in, 2.5 held, 0.5 out) before Menu
        // starts loading.
        if (showMessage)
        {
            SoundManagerBehavior.Instance.PlayHardrive();
            yield return StartCoroutine(MessageFadeRunner());
        }

        Application.LoadLevel("Menu");

        while (Application.isLoadingLevel)
        {
            yield return null;
        }

        yield return StartCoroutine(FadeRunner(-1, 0.5f));
        IsLoading = false;
    }

    /// <summary>
    /// A fadeDirection above 0 raises alpha linearly from 0 to 1, and any other value lowers it
    /// from 1 to 0, over fadeDuration seconds. For example, with 0.5 s at time 0.2, alpha is 0.4
    /// going in or 0.6 going out. The final assignment snaps to the end value because the loop
    /// exits on the frame where time passes the duration.
    /// </summary>
    private IEnumerator FadeRunner(int fadeDirection, float fadeDuration)
    {
        float time = 0f;

        while (time < fadeDuration)
        {
            fadeWidget.alpha = fadeDirection > 0 ? time / fadeDuration : 1f - time / fadeDuration;
            time += Time.deltaTime;
            yield return null;
        }

        fadeWidget.alpha = fadeDirection > 0 ? 1f : 0f;
    }

    /// <summary>
    /// Fades the message widget in over 0.5 s, holds it for 2.5 s, then fades it out over 0.5 s,
    /// snapping to exact values after each loop.
    /// </summary>
    private IEnumerator MessageFadeRunner()
    {
        float time = 0f;

        while (time < 0.5f)
        {
            messageWidget.alpha = time / 0.5f;
            time += Time.deltaTime;
            yield return null;
        }

        messageWidget.alpha = 1f;
        yield return new WaitForSeconds(2.5f);
        time = 0f;

        while (time < 0.5f)
        {
            messageWidget.alpha = 1f - time / 0.5f;
            time += Time.deltaTime;
            yield return null;
        }

        messageWidget.alpha = 0f;
    }

    /// <summary>
    /// Uses the same in, hold and out shape as the message fade, but on levelWidget with a 2 s
    /// hold.
    /// </summary>
    private IEnumerator InfoFadeRunner()
    {
        float time = 0f;

        while (time < 0.5f)
        {
            levelWidget.alpha = time / 0.5f;
            time += Time.deltaTime;
            yield return null;
        }

        levelWidget.alpha = 1f;
        yield return new WaitForSeconds(2f);
        time = 0f;

        while (time < 0.5f)
        {
            levelWidget.alpha = 1f - time / 0.5f;
            time += Time.deltaTime;
            yield return null;
        }

        levelWidget.alpha = 0f;
    }

    /// <summary>
    /// Plays a flicker on three sprites in turn. Each one fades in over 0.05 s, dips to 0.6 alpha
    /// and returns to 1; the dip formula 1 - t/d*0.4 reaches 0.6 at t = d. There is a 1.5 s pause
    /// after the first sprite and a 0.3 s pause after the second.
    /// </summary>
    private IEnumerator LogoFadeRunner()
    {
        logoWidget.alpha = 1f;
        yield return new WaitForSeconds(0.05f);
        float time = 0f;
        float duration = 0.05f;

        while (time < duration)
        {
            away1Sprite.alpha = time / duration;
            time += Time.deltaTime;
            yield return null;
        }

        away1Sprite.alpha = 1f;
        time = 0f;
        duration = 0.1f;

        while (time < duration)
        {
            away1Sprite.alpha = 1f - time / duration * 0.4f;
            time += Time.deltaTime;
            yield return null;
        }

        away1Sprite.alpha = 0.6f;
        time = 0f;
        duration = 0.05f;

        while (time < duration)
        {
            away1Sprite.alpha = 0.6f + time / duration * 0.4f;
            time += Time.deltaTime;
            yield return null;
        }

        away1Sprite.alpha = 1f;
        yield return new WaitForSeconds(1.5f);
        time = 0f;
        duration = 0.05f;

        while (time < duration)
        {
            away2Sprite.alpha = time / duration;
            time += Time.deltaTime;
            yield return null;
        }

        away2Sprite.alpha = 1f;
        time = 0f;
        duration = 0.05f;

        while (time < duration)
        {
            away2Sprite.alpha = 1f - time / duration * 0.4f;
            time += Time.deltaTime;
            yield return null;
        }

        away2Sprite.alpha = 0.6f;
        time = 0f;
        duration = 0.05f;

        while (time < duration)
        {
            away2Sprite.alpha = 0.6f + time / duration * 0.4f;
            time += Time.deltaTime;
            yield return null;
        }

        away2Sprite.alpha = 1f;
        yield return new WaitForSeconds(0.3f);
        time = 0f;
        duration = 0.05f;

        while (time < duration)
        {
            nameSprite.alpha = time / duration;
            time += Time.deltaTime;
            yield return null;
        }

        nameSprite.alpha = 1f;
        time = 0f;
        duration = 0.05f;

        while (time < duration)
        {
            nameSprite.alpha = 1f - time / duration * 0.4f;
            time += Time.deltaTime;
            yield return null;
        }

        nameSprite.alpha = 0.6f;
        time = 0f;
        duration = 0.1f;

        while (time < duration)
        {
            nameSprite.alpha = 0.6f + time / duration * 0.4f;
            time += Time.deltaTime;
            yield return null;
        }

        nameSprite.alpha = 1f;
    }

    /// <summary>
    /// Searches the scene with FindObjectOfType on each access. If none exists, it instantiates the
    /// LoadingScreen prefab from Resources, whose Awake then starts the startup sequence again.
    /// </summary>
    public static LoadingScreenBehavior Instance
    {
        get
        {
            LoadingScreenBehavior loadingScreenBehavior = FindObjectOfType<LoadingScreenBehavior>();

            if (loadingScreenBehavior == null)
            {
                loadingScreenBehavior = (Instantiate(Resources.Load("LoadingScreen")) as GameObject).GetComponent<LoadingScreenBehavior>();
            }

            return loadingScreenBehavior;
        }
    }
}
