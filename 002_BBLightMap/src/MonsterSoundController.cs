/*
 * Plays clips received by message on fixed AudioSource slots of this object: 0 for effects, 1 for
 * voice, and an optional 2 for a second effect channel.
 */
using UnityEngine;

public class MonsterSoundController : MonoBehaviour {
    private AudioSource[] audioSource;

    void Start(){
        audioSource = gameObject.GetComponents<AudioSource>();

        if (audioSource.Length < 2) {
            BBDebug.LogError("AudioSource Setting Error!!!");
        }
    }

    private void PlayFXSound(Object clipObj){
        if (clipObj == null){
            return;
        }

        // The cast throws if the object is not an AudioClip. Swapping the clip and calling Play
        // restarts the source and cuts off any sound still playing on it.
        AudioClip clip = (AudioClip)clipObj;
        audioSource[0].clip = clip;
        audioSource[0].Play();
    }

    private void PlayFX2Sound(Object clipObj){
        if (audioSource.Length < 3 || audioSource[2] == null){
            return;
        }

        if (clipObj == null){
            return;
        }

        AudioClip clip = (AudioClip)clipObj;
        audioSource[2].clip = clip;
        audioSource[2].Play();
    }

    private void PlayVoiceSound(Object clipObj){
        if (clipObj == null){
            return;
        }

        AudioClip clip = (AudioClip)clipObj;
        audioSource[1].clip = clip;
        audioSource[1].Play();
    }
}
