/*
 * On each enable, plays a Spine animation sequence on track 0, holding each step for its listed
 * time, and repeats it when isLoopAll is set; disabling stops it.
 */
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class XOSkeletonPlayNext : MonoBehaviour
{
    public SkeletonGraphic skeleton;

    public List<string> strAnims;
    public List<bool> loops;
    public List<float> timeNexts;

    public bool isLoopAll;

    private void OnEnable() {
        StartCoroutine(WaitAnimNext());
    }

    private void OnDisable() {
        StopAllCoroutines();
    }

    IEnumerator WaitAnimNext()
    {
        skeleton.AnimationState.ClearTrack(0);

        // loops and timeNexts are read at the same index as strAnims, so each needs at least as
        // many entries.
        for (var i = 0; i < strAnims.Count; i++) {
            skeleton.AnimationState.SetAnimation(0, strAnims[i], loops[i]);

            yield return new WaitForSeconds(timeNexts[i]);
        }

        if (isLoopAll ) {
            StartCoroutine(WaitAnimNext());
        }
    }
}
