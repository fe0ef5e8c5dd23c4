using Spine.Unity;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameLoader : MonoBehaviour
{
    public SkeletonGraphic momo;
    [SerializeField] private Animator ani;
    [SerializeField] private Text text;

    /// <summary>
    /// Set by Jump and cleared only when Jumping finishes, so clicks during the 0.5 second jump are
    /// ignored.
    /// </summary>
    private bool isJumping;

    [SerializeField]
    string apiKey = string.Empty;
    /// <summary>
    /// Starts the scene load and the label animation together, both as coroutines on this
    /// component.
    /// </summary>
    void Start()
    {
        LoadScene();
        StartCoroutine(AnimateText());
    }

    public void Walk()
    {
        momo.AnimationState.SetAnimation(0, "animation", true);
    }

    public void Jump()
    {
        if (isJumping) return;

        isJumping = true;
        StartCoroutine(Jumping());
    }

    /// <summary>
    /// Plays the one-shot jump on track 0, then after 0.5 seconds switches to the looping wait
    /// animation and allows the next jump.
    /// </summary>
    IEnumerator Jumping()
    {
        momo.AnimationState.SetAnimation(0, "jump", false);
        yield return new WaitForSeconds(0.5f);
        Idle();
        isJumping = false;
    }

    public void Idle()
    {
        momo.AnimationState.SetAnimation(0, "wait", true);
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0) && !isJumping)
        {
            Jump();
        }
    }

    public void LoadScene()
    {
        StartCoroutine(Load());
    }

    /// <summary>
    /// Cycles the label through zero, one, two, three, two and one dots at 0.15 seconds each, so
    /// one cycle takes 0.9 seconds.
    /// </summary>
    IEnumerator AnimateText()
    {
        while (enabled)
        {
            text.text = "加载中";
            yield return new WaitForSeconds(0.15f);
            text.text = "加载中.";
            yield return new WaitForSeconds(0.15f);
            text.text = "加载中..";
            yield return new WaitForSeconds(0.15f);
            text.text = "加载中...";
            yield return new WaitForSeconds(0.15f);
            text.text = "加载中..";
            yield return new WaitForSeconds(0.15f);
            text.text = "加载中.";
            yield return new WaitForSeconds(0.15f);
        }
    }

    IEnumerator Load()
    {
        AsyncOperation async = SceneManager.LoadSceneAsync("but");
        // With activation held back, Unity stops progress at 0.9, so the first loop waits for 0.9
        // rather than 1.
        async.allowSceneActivation = false;

        float timer = 0;

        while (async.progress < 0.9f)
        {
            // The timer adds 0.016 per frame rather than real elapsed time, so reaching 2 takes
            // 125 frames across both loops, about two seconds at 60 frames per second.
            timer += 0.016f;
            yield return null;
        }

        while (timer < 2f)
        {
            timer += 0.016f;
            yield return null;
        }

        // The Animator is enabled only now, and the 0.5 second wait lets it play before the loaded
        // scene activates.
        ani.enabled = true;
        yield return new WaitForSeconds(0.5f);
        async.allowSceneActivation = true;
    }
}
