using UnityEngine;

public class AudioController : MonoBehaviour
{
    public static AudioController Instance;

    public XOObjectPoolManager poolAudio;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Plays the clip on a pooled AudioItem, which gives itself back when the clip ends.
    /// </summary>
    public void PlayAudio(AudioClip clip)
    {
        poolAudio.GetObject().GetComponent<AudioItem>().PlayAudio(clip, poolAudio);
    }
}
