/*
 * Serializable pairing of a numeric id with a prefab, editable in the Inspector.
 */
using UnityEngine;
[System.Serializable]
public class PrefabIconGame
{
    public int id;
    public GameObject prefab;
}
