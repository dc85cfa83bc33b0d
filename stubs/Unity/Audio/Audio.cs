// Stand-in for the Unity engine (UnityEngine): AudioSource and AudioListener. Nothing is played; a
// source reports playing from Play until its clip's length has passed (or until Stop, or forever
// when looping).
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        bool mPlaying;
        float mStartTime;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }

        public bool isPlaying
        {
            get
            {
                if (!mPlaying) return false;
                if (loop) return true;
                return Time.time - mStartTime < (clip != null ? clip.length : 0f);
            }
        }

        public void Play() { mPlaying = true; mStartTime = Time.time; }
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
        public void Stop() { mPlaying = false; }
    }

    public sealed class AudioListener : Behaviour { }
}
