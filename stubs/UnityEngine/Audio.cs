// Stand-in for the Unity engine, not Unity itself: audio sources and clips. No sound is heard; a
// source only knows its clip, whether it is muted and whether the clip is still playing.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, length = (float)lengthSamples / frequency };
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
        double startedAt = double.NegativeInfinity;

        public void Play() => startedAt = Engine.realTime;
        public bool isPlaying => clip != null && Engine.realTime - startedAt < clip.length;
    }
}
