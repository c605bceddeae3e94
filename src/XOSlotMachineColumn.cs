/*
 * Drives one reel column of a slot machine. StartRun stores the result ids and starts the spin
 * animation. Animator events then call the On* handlers to swap icons among random, blurred and
 * final sprites while the reel moves. StopRun returns the animator to idle. The win methods
 * afterwards mark the items whose index is in a winning list. Items are the visible cells, which
 * get icons, animators and skeletons; clones only get icons.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class XOSlotMachineSlowDownConfig
{
    public float rate;
    public float time;
}

public class XOSlotMachineColumn : MonoBehaviour
{
    #region CONSTRUCTOR
    [Header("--------------------------------------------------")]
    [Space(40)]
    [Header("CONFIG")]
    public AudioClip _SoundStopLine;
    [Space(20)]
    public XOSlotMachine _machine;

    [Space(20)]
    public string animStateIdle;
    public string animStateSpin;
    [Space(10)]
    public Animator anim;
    public List<XOSlotMachineItem> items;
    public List<XOSlotMachineItem> itemClones;
    #endregion END
    #region PUBLIC_METHOD
    /// <summary>
    /// Result icon ids, stored by StartRun. Entry i is the final icon for items[i].
    /// </summary>
    List<int> ids;
    /// <summary>
    /// Gives every cell a random icon id in 0..sprIcons.Count-1, because integer Random.Range
    /// excludes its maximum. Items also receive the matching animator and skeleton, while clones
    /// receive null for both.
    /// </summary>
    public void FirstRandomItem()
    {
        for (int i = 0; i < items.Count; i++)
        {
            int id = UnityEngine.Random.Range(0, _machine.sprIcons.Count);
            items[i].SetItem(_machine.GetIconByIndex(id), _machine.GetAnimatorByIndex(id), _machine.GetSkeletonByIndex(id), id);
        }
        for (int i = 0; i < itemClones.Count; i++)
        {
            int id = UnityEngine.Random.Range(0, _machine.sprIcons.Count);
            itemClones[i].SetItem(_machine.GetIconByIndex(id), null, null, id);
        }
    }
    #region RUN
    public void StartRun(List<int> ids)
    {
        this.ids = ids;
        anim.speed = _machine.speed;
        anim.enabled = true;
        anim.SetTrigger(animStateSpin);
    }
    public void StopRun()
    {
        anim.speed = _machine.speed;
        anim.enabled = true;
        anim.SetTrigger(animStateIdle);

        // With result ids present, only win highlights are cleared. Without any, the column is
        // re-randomized so it still shows icons.
        if (ids != null && ids.Count > 0)
        {
            items.ForEach(a =>
            {
                a.HideWin();
            });
        }
        else
        {
            FirstRandomItem();
        }

        // Clones always get fresh random icons on stop, whichever branch ran above.
        for (int i = 0; i < itemClones.Count; i++)
        {
            int id = UnityEngine.Random.Range(0, _machine.sprIcons.Count);
            itemClones[i].SetIcon(_machine.GetIconByIndex(id));
        }
    }
    #endregion END
    #region EVENT_IN_SPINER
    public void OnStartSpin()
    {
        items.ForEach(a =>
        {
            a.DisableAnim();
        });
    }
    public void OnSpinDone()
    {
        AudioController.Instance.PlayAudio(_SoundStopLine);
    }
    /// <summary>
    /// Index convention shared by the On* handlers: a negative index affects every cell,
    /// 0..items.Count-1 selects an item, and larger values select a clone. Example: with 3 items,
    /// index 4 selects itemClones[1].
    /// </summary>
    public void OnChangeIconRandom(int index)
    {
        if (index < 0)
        {
            itemClones.ForEach(a =>
            {
                a.SetIcon(_machine.GetRandomIcon());
            });
            items.ForEach(a =>
            {
                a.SetIcon(_machine.GetRandomIcon());
            });
            return;
        }

        if (index >= 0 && index < items.Count)
        {
            items[index].SetIcon(_machine.GetRandomIcon());
        }
        else
        {
            index -= items.Count;
            itemClones[index].SetIcon(_machine.GetRandomIcon());
        }
    }
    /// <summary>
    /// Puts the final result on the reel. Items take ids by position, so ids must have at least
    /// items.Count entries. Clones instead get their own icon back, or a new random one when
    /// addressed singly.
    /// </summary>
    public void OnChangeRealIcon(int index)
    {
        if (index < 0)
        {
            itemClones.ForEach(a =>
            {
                a.SetIcon(_machine.GetIconByIndex(a.iconIndex));
            });
            for (int i = 0; i < items.Count; i++)
            {
                items[i].SetItem(_machine.GetIconByIndex(ids[i]), _machine.GetAnimatorByIndex(ids[i]), _machine.GetSkeletonByIndex(ids[i]), ids[i]);
            }
            return;
        }
        if (index >= 0 && index < items.Count)
        {
            items[index].SetItem(_machine.GetIconByIndex(ids[index]), _machine.GetAnimatorByIndex(ids[index]), _machine.GetSkeletonByIndex(ids[index]), ids[index]);
        }
        else
        {
            index -= items.Count;
            int id = UnityEngine.Random.Range(0, _machine.sprIcons.Count);
            itemClones[index].SetItem(_machine.GetIconByIndex(id), null, null, id);
        }
    }
    /// <summary>
    /// Switches cells to the blurred version of the icon each cell currently holds, using the
    /// cell's own iconIndex rather than the result ids.
    /// </summary>
    public void OnChangeCurrentBlurIcon(int index)
    {
        if (index < 0)
        {
            itemClones.ForEach(a =>
            {
                a.SetIcon(_machine.GetIconBlurByIndex(a.iconIndex));
            });
            items.ForEach(a =>
            {
                a.SetIcon(_machine.GetIconBlurByIndex(a.iconIndex));
            });
            return;
        }
        if (index >= 0 && index < items.Count)
        {
            items[index].SetIcon(_machine.GetIconBlurByIndex(items[index].iconIndex));
        }
        else
        {
            index -= items.Count;
            itemClones[index].SetIcon(_machine.GetIconBlurByIndex(itemClones[index].iconIndex));
        }
    }
    public void OnChangeBlurIconRandom(int index)
    {
        if (index < 0)
        {
            itemClones.ForEach(a =>
            {
                a.SetIcon(_machine.GetRandomIconBlur());
            });
            items.ForEach(a =>
            {
                a.SetIcon(_machine.GetRandomIconBlur());
            });
            return;
        }

        if (index >= 0 && index < items.Count)
        {
            items[index].SetIcon(_machine.GetRandomIconBlur());
        }
        else
        {
            index -= items.Count;
            itemClones[index].SetIcon(_machine.GetRandomIconBlur());
        }
    }
    /// <summary>
    /// Like OnChangeRealIcon but with blurred sprites. Items show the blur of their result id, but
    /// their iconIndex is not updated, because only SetIcon is used.
    /// </summary>
    public void OnChangeBlurIcon(int index)
    {
        if (index < 0)
        {
            itemClones.ForEach(a =>
            {
                a.SetIcon(_machine.GetIconBlurByIndex(a.iconIndex));
            });
            for (int i = 0; i < items.Count; i++)
            {
                items[i].SetIcon(_machine.GetIconBlurByIndex(ids[i]));
            }
            return;
        }

        if (index >= 0 && index < items.Count)
        {
            items[index].SetIcon(_machine.GetIconBlurByIndex(ids[index]));
        }
        else
        {
            index -= items.Count;
            int id = UnityEngine.Random.Range(0, _machine.sprIcons.Count);
            itemClones[index].SetItem(_machine.GetIconBlurByIndex(id), null, null, id);
        }
    }
    /// <summary>
    /// Tweens the animator speed from its current value to current times rate. Example: speed 2,
    /// rate 0.5 and time 1 eases the speed from 2 to 1 over one second.
    /// </summary>
    public void OnSetAnimationSlowDown(string json)
    {
        XOSlotMachineSlowDownConfig config = JsonUtility.FromJson<XOSlotMachineSlowDownConfig>(json);
        float val = anim.speed * config.rate;
        LeanTween.value(this.gameObject, (float newNumber) =>
        {
            anim.speed = newNumber;
        }, anim.speed, val, config.time);
    }
    #endregion END
    #region WIN
    public void ShowItemWin(List<int> itemWins)
    {
        // A null or empty list returns early, so cells keep their current win/lose state instead
        // of all being marked as losing.
        if (itemWins == null || itemWins.Count <= 0)
        {
            return;
        }

        foreach (var item in items)
        {
            // Matches on each item's index field, not its position in the list.
            if (itemWins.Contains(item.index) == true)
            {
                item.ShowWin();
            }
            else
            {
                item.ShowLose();
            }
        }
    }
    public void HideItemWin()
    {
        items.ForEach(a =>
        {
            a.HideWin();
        });
    }
    /// <summary>
    /// Clears highlights only on items whose index is listed, and leaves the others as they are.
    /// </summary>
    public void HideItemWin(List<int> itemIds)
    {
        foreach (var item in items)
        {
            if (itemIds.Contains(item.index) == true)
            {
                item.HideWin();
            }
        }
    }
    #endregion END
    #endregion END
    #region PRIVATE_METHOD
    /// <summary>
    /// Clears the win highlight of every item, the same as HideItemWin().
    /// </summary>
    public void ClearUI()
    {
        items.ForEach(a =>
        {
            a.HideWin();
        });
    }
    #endregion END
}
