/*
 * Turns pointer events on a card into Lua calls on xlua when one is set. It also lets the card
 * follow the pointer while allowMove is true. allowMove is cleared on release, so each drag must
 * set it again.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CardItemEvent : EventTrigger
{
    public CardItem card;
    public bool allowMove;
    public XOLua.XOLuaBehaviour xlua;

    public override void OnDrag(PointerEventData data)
    {
        if (allowMove)
        {
            Vector3 mousePos = UILayerController.Instance.GetMousePoint();
            // Only x and y follow the pointer, and the card keeps its z.
            gameObject.transform.position = new Vector3(mousePos.x, mousePos.y, gameObject.transform.position.z);
        }
    }

    public override void OnPointerDown(PointerEventData data)
    {
        // The card stops receiving raycasts while pressed and gets them back in OnPointerUp.
        card.imgCard.raycastTarget = false;
        if (xlua != null)
        {
            xlua.InvokeLua("OnPointerDown", data);
        }
    }

    public override void OnPointerEnter(PointerEventData data)
    {
        if (xlua != null)
        {
            xlua.InvokeLua("OnPointerEnter", data);
        }
    }

    public override void OnPointerExit(PointerEventData data)
    {
        if (xlua != null)
        {
            xlua.InvokeLua("OnPointerExit", data);
        }
    }

    public override void OnPointerUp(PointerEventData data)
    {
        card.imgCard.raycastTarget = true;
        allowMove = false;
        if (xlua != null)
        {
            xlua.InvokeLua("OnPointerUp", data);
        }
    }
}
