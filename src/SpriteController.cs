/*
 * Lets Lua fetch chip sprites by index through the Instance that Awake stores; an index outside
 * sprChips throws.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpriteController : MonoBehaviour
{
    public static SpriteController Instance;

    public List<Sprite> sprChips;

    void Awake()
    {
        Instance = this;
    }

    public Sprite GetSpriteChipByIndex(int index)
    {
        return sprChips[index];
    }
}
