// Stand-in for Unity's UnityEngine.AudioSource (the engine is not rebuilt here): there is no sound
// device, so it only keeps its clip and whether it is playing.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Pause()
        {
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip clip, float volumeScale = 1)
        {
        }
    }
}
