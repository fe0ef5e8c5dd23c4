using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager Instance;

    [SerializeField]
    private AudioSource music;

    [SerializeField]
    private AudioSource effects;

    /// <summary>
    /// One clip per SFX, in its order.
    /// </summary>
    [SerializeField]
    private AudioClip[] clips;

    void Awake()
    {
        Instance = this;
    }

    public void PlaySFX(SFX sfx, float volume = 1)
    {
        effects.PlayOneShot(clips[(int)sfx], volume);
    }

    public void PlayMusic(SFX sfx)
    {
        music.clip = clips[(int)sfx];
        music.Play();
    }

    public void PauseMusic()
    {
        music.Pause();
    }
}
