/*
 * On every enable, clears track 0 and restarts the skeleton's configured starting animation with
 * its loop setting.
 */
using Spine.Unity;
using UnityEngine;

public class XOSkeletonReload : MonoBehaviour
{
    public SkeletonGraphic skeleton;

    private void OnEnable() {
        skeleton.AnimationState.ClearTrack(0);
        skeleton.AnimationState.SetAnimation(0, skeleton.startingAnimation, skeleton.startingLoop);
    }
}
