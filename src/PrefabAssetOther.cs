/*
 * Serializable pairing of a name with a prefab, editable in the Inspector.
 */
using UnityEngine;
[System.Serializable]
public class PrefabAssetOther
{
    public string name;
    public GameObject prefab;
}
