/*
 * Fills the attached loop scroll rect's cells from index zero at start.
 */
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent, RequireComponent(typeof(LoopScrollRect))]
public class InitOnStart : MonoBehaviour
{
    private void Start()
    {
        GetComponent<LoopScrollRect>().RefillCells(0);
    }
}
