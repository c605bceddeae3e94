/*
 * A serializable pair of a card id and a position.
 */
using System;
using UnityEngine;

[Serializable]
public class CardUser
{
    public int id;
    public Vector3 pos;
}
