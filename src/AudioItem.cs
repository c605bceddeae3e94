/*
 * Plays one non-looping clip on a pooled object; Update waits for playback to stop, then
 * RemoveAudio clears the clip and returns the object to the poolManager passed to PlayAudio.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioItem : MonoBehaviour
{
    public AudioSource mAudio;
    public XOObjectPoolManager poolManager;
    private bool isPlay;

    void Update()
    {
        if (isPlay && !mAudio.isPlaying)
        {
            RemoveAudio();
        }
    }

    public void PlayAudio(AudioClip audio, XOObjectPoolManager poolManager)
    {
        this.poolManager = poolManager;
        mAudio.clip = audio;
        mAudio.loop = false;
        mAudio.Play();
        isPlay = true;
    }

    public void RemoveAudio()
    {
        isPlay = false;
        mAudio.clip = null;
        poolManager.GiveBackObject(gameObject);
    }
}
