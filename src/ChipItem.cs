/*
 * InitChip stores the index and shows SpriteController's chip sprite for it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChipItem : MonoBehaviour
{
    public Image imgIcon;
    public int index;

    public void InitChip(int index)
    {
        this.index = index;
        imgIcon.sprite = SpriteController.Instance.GetSpriteChipByIndex(index);
    }
}
