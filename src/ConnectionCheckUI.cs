/*
 * Waiting popup whose Active plays an open sound, shows the object and starts a coroutine that
 * cycles the label's trailing dots. Deactive hides it and clears the flag that ends that loop,
 * while Back and Close only start the "Close" animation with its sound.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ConnectionCheckUI : MonoBehaviour
{
    [SerializeField]
    private Text text;
    private bool isAnimating = false;
    public void Deactive()
    {
        isAnimating = false;
        gameObject.active = false;
    }

    IEnumerator Animate()
    {
        isAnimating = true;
        // Both conditions are checked only once per full cycle of seven half-second steps, about
        // 3.5 seconds; deactivating the GameObject also stops the coroutine outright.
        while (gameObject.activeSelf && isAnimating)
        {
            text.text = "请稍等";
            yield return new WaitForSeconds(0.5f);
            text.text = "请稍等.";
            yield return new WaitForSeconds(0.5f);
            text.text = "请稍等..";
            yield return new WaitForSeconds(0.5f);
            text.text = "请稍等...";
            yield return new WaitForSeconds(0.5f);
            text.text = "请稍等..";
            yield return new WaitForSeconds(0.5f);
            text.text = "请稍等.";
            yield return new WaitForSeconds(0.5f);
            text.text = "请稍等";
            yield return new WaitForSeconds(0.5f);
        }
        isAnimating = false;
    }

    public void Active()
    {
        SoundManager.Instance.PlaySFX(SFX.popUpOpen);
        gameObject.active = true;
        StartCoroutine(Animate());
    }
    public void Back()
    {
        GetComponent<Animator>().SetTrigger("Close");
        SoundManager.Instance.PlaySFX(SFX.popUpClose);
    }

    public bool IsActive(){
        return gameObject.active;
    }

    public void OnBack(){
        Back();
    }

    public void Close()
    {
        // The guard keeps a hidden panel from playing the close sound.
        if (IsActive())
        {
            Back();
        }
    }
}
