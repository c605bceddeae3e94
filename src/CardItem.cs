/*
 * Drives one card's face, input and motion. Init resets a reused card, and LeanTween handles
 * dealing, flipping, lifting and reparenting. CompareTo orders cards for sorting. ltDescMove and
 * ltDescFlip track the running tweens: each starter cancels the previous tween, each completion
 * nulls it, and IsAnim reads them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class CardItem : MonoBehaviour
{
    public Image imgCard;
    public Button btCard;
    public RectTransform rect;
    public List<Vector2> size;
    public CardItemEvent cardEvent;
    public int id;
    public int idSortType;
    public int idSortValue;

    private bool isPlayer;
    public bool isChose;
    public bool isFliped;
    [HideInInspector]
    public int idSprite;
    [HideInInspector]
    public Transform oldParent;

    private LTDescr ltDescMove;
    private LTDescr ltDescFlip;

    void Awake()
    {
        cardEvent.card = this;
    }

    /// <summary>
    /// Compares by the chosen key and breaks ties by id. With Value, idSortValue 3 against 5 gives
    /// -1, and equal values with id 10 against 7 give -1.
    /// </summary>
    public int CompareTo(CardItem other, SortCard.TypeSord type)
    {
        int result = 0;

        if (type == SortCard.TypeSord.Type)
        {
            result = CompareByType(other);
        }
        else if (type == SortCard.TypeSord.Value)
        {
            result = CompareByValue(other);
        }

        if (result == 0)
        {
            result = CompareById(other);
        }

        return result;
    }

    /// <summary>
    /// Inverted: the larger id returns -1, so higher ids sort first.
    /// </summary>
    int CompareById(CardItem other)
    {
        if (id > other.id)
        {
            return -1;
        }
        else if (id == other.id)
        {
            return 0;
        }
        return 1;
    }

    /// <summary>
    /// Also inverted, putting higher idSortType first, while CompareByValue sorts ascending.
    /// </summary>
    int CompareByType(CardItem other)
    {
        if (idSortType > other.idSortType)
        {
            return -1;
        }
        else if (idSortType == other.idSortType)
        {
            return 0;
        }
        return 1;
    }

    int CompareByValue(CardItem other)
    {
        if (idSortValue > other.idSortValue)
        {
            return 1;
        }
        else if (idSortValue == other.idSortValue)
        {
            return 0;
        }
        return -1;
    }

    /// <summary>
    /// Readies a reused card with reset flags, size[0], no rotation, unit scale and white colour.
    /// Drag events are off, and only player cards take clicks. The face comes from idSprite, not
    /// the id argument.
    /// </summary>
    public void Init(int id, bool isPlayer)
    {
        cardEvent.enabled = false;
        imgCard.raycastTarget = true;
        this.id = id;
        this.isPlayer = isPlayer;
        isFliped = false;
        isChose = false;
        btCard.enabled = isPlayer;
        rect.sizeDelta = size[0];
        imgCard.sprite = CardPooling.Instance.GetSpriteCardById(idSprite);
        SetColor(Common.HEX_WHITE);
        gameObject.transform.localScale = Vector3.one;
        rect.transform.localEulerAngles = Vector3.zero;

        gameObject.SetActive(true);
    }

    /// <summary>
    /// Shows sprite 52 until FlipCard swaps in idSprite.
    /// </summary>
    public void SetupDealCard()
    {
        imgCard.sprite = CardPooling.Instance.GetSpriteCardById(52);
    }

    public void DealCard(float timeMove)
    {
        LeanTween.alpha(rect, 1f, timeMove - 0.1f);
        if (ltDescMove != null)
        {
            LeanTween.cancel(ltDescMove.id);
        }
        // On arrival, only player cards grow to size[1] and turn face up.
        ltDescMove = LeanTween.move(rect, Vector3.zero, timeMove).setEase(LeanTweenType.easeOutBack).setOnComplete(() => {
            ltDescMove = null;
            if (isPlayer)
            {
                rect.sizeDelta = size[1];
                FlipCard();
            }
        });
    }

    /// <summary>
    /// The face shown by a later flip is still idSprite, not something derived from idCard.
    /// </summary>
    public void SetupFlipCard(int idCard)
    {
        id = idCard;
        isFliped = false;
        imgCard.sprite = CardPooling.Instance.GetSpriteCardById(52);
    }

    public void FlipCard()
    {
        isFliped = true;
        if (ltDescFlip != null)
        {
            LeanTween.cancel(ltDescFlip.id);
        }
        // The card turns edge-on at 90 degrees, the sprite is swapped there, and it turns back.
        // ltDescFlip is reassigned to the second tween, so IsAnim stays true for the full 0.4 s.
        ltDescFlip = LeanTween.rotateY(gameObject, 90, 0.2f).setOnComplete(()=> {
            imgCard.sprite = CardPooling.Instance.GetSpriteCardById(idSprite);
            ltDescFlip = LeanTween.rotateY(gameObject, 0, 0.2f).setOnComplete(() => {
                ltDescFlip = null;
            });
        });
    }

    public void ChangeSpriteCard(int idSprite)
    {
        this.idSprite = idSprite;
        imgCard.sprite = CardPooling.Instance.GetSpriteCardById(idSprite);
    }

    /// <summary>
    /// Tweens stop before the object goes back to CardPooling, so no completion callback changes it
    /// later.
    /// </summary>
    public void HideCard()
    {
        CancelAnim();
        ResetCard();
        imgCard.color = Color.white;
        CardPooling.Instance.HideCard(gameObject);
        rect.transform.localEulerAngles = Vector3.zero;
        rect.transform.localPosition = Vector3.zero;
        isChose = false;
    }

    public void CancelAnim()
    {
        if (ltDescMove != null)
        {
            LeanTween.cancel(ltDescMove.id);
        }
        if (ltDescFlip != null)
        {
            LeanTween.cancel(ltDescFlip.id);
        }
        // Also cancels the untracked alpha and scale tweens on this object.
        LeanTween.cancel(gameObject);
        ltDescMove = null;
        ltDescFlip = null;
    }

    public bool IsAnim()
    {
        return (ltDescMove != null || ltDescFlip != null);
    }

    /// <summary>
    /// reSort true keeps the current size, while false restores size[0].
    /// </summary>
    public void Move(Vector3 to, bool reSort)
    {
        if (!reSort)
        {
            rect.sizeDelta = size[0];
        }

        if (ltDescMove != null)
        {
            LeanTween.cancel(ltDescMove.id);
        }
        ltDescMove = LeanTween.move(rect, to, 0.25f).setOnComplete(() => {
            ltDescMove = null;
        });
    }

    public void Move(Transform to, bool reSort, Transform parent)
    {
        if (!reSort)
        {
            rect.sizeDelta = size[0];
        }
        rect.SetParent(parent);
        if (ltDescMove != null)
        {
            LeanTween.cancel(ltDescMove.id);
        }
        ltDescMove = LeanTween.moveLocal(gameObject, Vector3.zero, 0.25f).setOnComplete(() => {
            ltDescMove = null;
        });
    }

    public void Move(Vector3 to, Transform parent)
    {
        rect.SetParent(parent);
        if (ltDescMove != null)
        {
            LeanTween.cancel(ltDescMove.id);
        }
        ltDescMove = LeanTween.move(rect, to, 0.25f).setOnComplete(() => {
            ltDescMove = null;
        });
    }

    /// <summary>
    /// SetParent with true keeps the world position, so the card slides from where it was to the
    /// new parent's origin.
    /// </summary>
    public void MoveSort(Transform trans)
    {
        rect.SetParent(trans, true);
        if (ltDescMove != null)
        {
            LeanTween.cancel(ltDescMove.id);
        }
        ltDescMove = LeanTween.move(rect, Vector3.zero, 0.2f).setOnComplete(() => {
            ltDescMove = null;
        });
        LeanTween.scale(rect, Vector3.one, 0.2f);
    }

    public void MoveSortWithTop(Transform trans, Transform tranTemp)
    {
        rect.SetParent(tranTemp, true);
        LeanTween.scale(rect, new Vector3(trans.localScale.x, trans.localScale.y, 1), 0.2f);

        if (ltDescMove != null)
        {
            LeanTween.cancel(ltDescMove.id);
        }
        // The card reparents to trans only when the move completes. A cancelled move leaves it
        // under tranTemp.
        ltDescMove = LeanTween.move(gameObject, trans.position, 0.2f).setOnComplete(() => {
            ltDescMove = null;
            rect.SetParent(trans, true);
        });
    }

    public void Reset()
    {
        isChose = false;
        if (ltDescMove != null)
        {
            LeanTween.cancel(ltDescMove.id);
        }
        // Lowers the card 35 units from its current local position, undoing SuggestCard's lift.
        // Two calls lower it 70.
        ltDescMove = LeanTween.move(rect, new Vector3(transform.localPosition.x, transform.localPosition.y - 35, transform.localPosition.z), 0.1f).setOnComplete(() => {
            ltDescMove = null;
        });
    }

    public void ResetCard()
    {
        isChose = false;
        isFliped = false;
        cardEvent.enabled = false;
    }

    public void EnableEventAction()
    {
        cardEvent.enabled = true;
    }

    public void DisableEventAction()
    {
        cardEvent.enabled = false;
    }

    public void ButtonCardClickListener()
    {
        // Only ids below 52 toggle isChose.
        if (id < 52)
        {
            isChose = !isChose;
            ActionGame(isChose);
        }
    }

    void ActionGame(bool isChoose)
    {
    }

    public void SuggestCard()
    {
        isChose = true;
        if (ltDescMove != null)
        {
            LeanTween.cancel(ltDescMove.id);
        }
        ltDescMove = LeanTween.move(rect, new Vector3(transform.localPosition.x, transform.localPosition.y + 35, transform.localPosition.z), 0.1f).setOnComplete(() => {
            ltDescMove = null;
        });
    }

    public void SetColor(string color)
    {
        imgCard.color = Common.ParseColor(color);
    }

    public void SetColorById(string color, int idCondition)
    {
        // Tints only when id is strictly greater than idCondition.
        if (id > idCondition)
        {
            imgCard.color = Common.ParseColor(color);
        }
    }

    public void SetColorByConstandId(string color, List<int> ids)
    {
        // Matches against idSortValue, not id.
        if (ids.Contains(idSortValue))
        {
            imgCard.color = Common.ParseColor(color);
        }
    }

    public void SetDefaultAnchor()
    {
        rect.anchorMin = new Vector2(0.5f, 0.5f);
        rect.anchorMax = new Vector2(0.5f, 0.5f);
        rect.pivot = new Vector2(0.5f, 0.5f);
    }
}
