using UnityEngine;

public class MonsterSoundController : MonoBehaviour {
    private AudioSource[] audioSource;

    void Start(){
        audioSource = gameObject.GetComponents<AudioSource>();

        // Slot 0 plays effects and slot 1 plays voice. Fewer than two sources is only logged, and
        // the play methods still index those slots.
        if (audioSource.Length < 2) {
            BBDebug.LogError("AudioSource Setting Error!!!");
        }
    }

    private void PlayFXSound(Object obj){
        if (obj == null){
            return;
        }

        // The cast throws if the object is not an AudioClip.
        AudioClip clip = (AudioClip)obj;
        audioSource[0].clip = clip;
        audioSource[0].Play();
    }

    private void PlayFX2Sound(Object obj){
        // Slot 2 is optional, and FX2 sounds are dropped without it.
        if (audioSource.Length < 3 || audioSource[2] == null){
            return;
        }

        if (obj == null){
            return;
        }

        AudioClip clip = (AudioClip)obj;
        audioSource[2].clip = clip;
        audioSource[2].Play();
    }

    private void PlayVoiceSound(Object obj){
        if (obj == null){
            return;
        }

        AudioClip clip = (AudioClip)obj;
        audioSource[1].clip = clip;
        audioSource[1].Play();
    }
}
