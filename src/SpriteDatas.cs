/*
 * Serializable key holding a list of sprites, editable in the Inspector.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

[System.Serializable]
public class SpriteDatas
{
    public string key;
    public List<Sprite> values;
}
