using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One reel cell. index is its fixed place on the board, iconIndex the icon it shows. Its win look
/// is the skeleton when it has skeleton data, else the animator when it has a controller.
/// </summary>
public class XOSlotMachineItem : MonoBehaviour
{
    #region CONSTRUCTOR
    public Image imgIcon;
    public Animator anim;
    public SkeletonGraphic skeleton;
    public string animStateWin = "win";
    public Color cLose = new Color(0.5f, 0.5f, 0.5f, 1f);
    [Space(10)]
    public int index;
    [HideInInspector]
    public int iconIndex;
    #endregion END
    #region PUBLIC_METHOD
    public void SetItem(Sprite icon, RuntimeAnimatorController animator, SkeletonDataAsset skeletonData, int iconIndex)
    {
        this.iconIndex = iconIndex;
        SetIcon(icon);
        if (anim != null)
        {
            anim.runtimeAnimatorController = animator;
        }
        if (skeleton != null)
        {
            skeleton.skeletonDataAsset = skeletonData;
            if (skeletonData != null)
            {
                skeleton.Initialize(true);
            }
        }
        HideWin();
    }

    public void SetIcon(Sprite icon)
    {
        imgIcon.sprite = icon;
    }

    public void ShowWin()
    {
        imgIcon.color = Color.white;
        if (skeleton != null && skeleton.skeletonDataAsset != null)
        {
            imgIcon.enabled = false;
            skeleton.enabled = true;
            skeleton.AnimationState.SetAnimation(0, animStateWin, true);
        }
        else if (anim != null && anim.runtimeAnimatorController != null)
        {
            anim.enabled = true;
            anim.Play(animStateWin);
        }
    }

    public void ShowLose()
    {
        DisableAnim();
        imgIcon.color = cLose;
    }

    public void HideWin()
    {
        DisableAnim();
        imgIcon.color = Color.white;
    }

    /// <summary>
    /// Back to the plain icon, as the reel shows it while spinning.
    /// </summary>
    public void DisableAnim()
    {
        imgIcon.enabled = true;
        if (anim != null)
        {
            anim.enabled = false;
        }
        if (skeleton != null)
        {
            skeleton.enabled = false;
        }
    }
    #endregion END
}
