/*
 * Component that receives UI selection events; its OnSelect handler takes no action.
 */
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine;

public class XOWebGLKeyboardItem : MonoBehaviour, ISelectHandler
{
    public void OnSelect(BaseEventData data) {
    }
}
