using Spine.Unity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class XOSkeletonController : MonoBehaviour
{
    public SkeletonGraphic skeleton;

    public List<VKSkeletonData> datas;

    public string startAnim;
    private string currentAnim;

    public void OnEnable() {
        // Disabling stopped the sequence, so the start animation plays again from its first step.
        currentAnim = null;
        if (!string.IsNullOrEmpty(startAnim)) {
            PlayAnim(startAnim);
        }
    }

    /// <summary>
    /// Asking for the name already playing does nothing. An unknown name is ignored and the current
    /// sequence keeps running.
    /// </summary>
    public void PlayAnim(string name) {
        if (!string.IsNullOrEmpty(currentAnim) && currentAnim.Equals(name)) {
            return;
        }

        VKSkeletonData data = datas.FirstOrDefault((a) => {
            return a.name.Equals(name);
        });

        if (data != null) {
            // currentAnim is set only on a match and cleared on enable, so the same name replays
            // only after a different one has been played or the object was enabled again.
            currentAnim = name;
            StopAllCoroutines();
            StartCoroutine(WaitAnimNext(data));
        }
    }
    
    IEnumerator WaitAnimNext(VKSkeletonData data)
    {
        skeleton.AnimationState.ClearTrack(0);

        // The three lists are read by the same index, so loops and timeNexts need at least as many
        // entries as strAnims.
        for (var i = 0; i < data.strAnims.Count; i++) {
            
            Debug.Log("WaitAnimNext " + i);
            Debug.Log("data.strAnims[i] " + data.strAnims[i]);
            Debug.Log("data.loops[i] " + data.loops[i]);
            Debug.Log("data.timeNexts[i] " + data.timeNexts[i]);

            skeleton.AnimationState.SetAnimation(0, data.strAnims[i], data.loops[i]);

            // Each step plays for timeNexts[i] seconds before the next one replaces it on track 0.
            // The last step keeps playing, looping if its flag is set.
            yield return new WaitForSeconds(data.timeNexts[i]);
        }

        yield return new WaitForEndOfFrame();
    }
}

[System.Serializable]
public class VKSkeletonData {
    public string name;
    public List<string> strAnims;
    public List<bool> loops;
    public List<float> timeNexts;
}
