// Stand-in for UnityEngine.AudioSource and AudioClip (Unity engine): no sound is made; a source
// keeps the clip it was given.
namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public void Play() { }
    }
}
