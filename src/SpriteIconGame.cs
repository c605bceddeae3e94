/*
 * Serializable pairing of a numeric id with a sprite, editable in the Inspector.
 */
using UnityEngine;
[System.Serializable]
public class SpriteIconGame
{
    public int id;
    public Sprite sprite;
}
