// Stands in for the Unity engine's devices: sound is left out, an effect prints a line.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
        }
    }

    public class ParticleSystem : Component
    {
        public void Play() => System.Console.WriteLine("(effect: " + gameObject.name + " plays)");
    }
}
