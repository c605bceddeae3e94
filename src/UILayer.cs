/*
 * Drives one UI screen through its open, show, hide and close steps and forwards each step by name
 * to the attached Lua behaviour when one is set. InitLayer caches the Canvas, Animator and
 * GraphicRaycaster that later methods use, so it must run first. PlayAnimation blocks input and
 * fires an Animator trigger. The OnLayer…Done methods turn input back on or hide the layer and set
 * isLayerAnimOpenDone. Close runs the close callback, then hands the layer to UILayerController,
 * and the close-done methods return it to the controller's cache.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XOLua;

public class UILayer : MonoBehaviour
{
    public enum AnimKey
    {
        OpenPopup,
        Open,
        ReOpen,
        Close,
        ClosePopup,
        Hide,
    }

    public enum AnimType
    {
        None,
        Slide,
        Popup,
    }
    public enum Position
    {
        Bootom,
        Middle,
        Top,
    }

    [Space(10)]
    public DragGameMiniEvent dragMini;
    [Space(10)]
    public GameObject gContentAll;
    [Space(10)]
    public AnimType layerAnimType;
    [Space(10)]
    public bool allowDestroy;
    public bool isGameLayer, lockCanvasScale;
    [Space(10)]
    public Position position;
    [Space(10)]
    public List<UILayerChildOrder> childOrders;
    [HideInInspector]
    public Animator anim;
    [HideInInspector]
    public Canvas canvas;
    [HideInInspector]
    public GraphicRaycaster graphicRaycaster;
    [HideInInspector]
    public int layerIndex;
    [HideInInspector]
    public string layerKey;
    [HideInInspector]
    public bool isLayerAnimOpenDone = false;
    [HideInInspector]
    public Action onActionClose;
    [Space(20)]
    public XOLuaBehaviour xlua;
    /// <summary>
    /// canvas, anim and graphicRaycaster are assigned only here, so SetSortOrder, EnableLayer and
    /// similar calls fail before InitLayer has run.
    /// </summary>
    public void InitLayer(string layerKey, float screenRatio, float screenScale)
    {
        this.isLayerAnimOpenDone = false;
        this.layerKey = layerKey;
        this.canvas = GetComponent<Canvas>();
        this.anim = GetComponent<Animator>();
        this.graphicRaycaster = GetComponent<GraphicRaycaster>();
        // screenScale is applied only when the ratio is above 1.9. A ratio of 2.16 applies it,
        // unless lockCanvasScale is set. A ratio of 1.78 keeps the scaler's own value.
        if (screenRatio > 1.9f)
        {
            CanvasScaler canvasScaler = GetComponent<CanvasScaler>();
            if (!lockCanvasScale)
                canvasScaler.matchWidthOrHeight = screenScale;
        }
        if (xlua != null)
            xlua.InvokeLua("InitLayer", layerKey, screenRatio);

    }
    public void SetLayerIndex(int index)
    {
        this.layerIndex = index;
    }
    public void SetActionClose(Action onClose)
    {
        this.onActionClose = onClose;
    }
    /// <summary>
    /// Unlike InitLayer, this applies screenScale whatever screenRatio is, and screenRatio is not
    /// read at all.
    /// </summary>
    public void ReloadCanvasScale(float screenRatio, float screenScale)
    {
        CanvasScaler canvasScaler = GetComponent<CanvasScaler>();
        if (!lockCanvasScale)
            canvasScaler.matchWidthOrHeight = screenScale;
    }
    /// <summary>
    /// A layer with no animation type counts as opened at once. Other types wait for a done
    /// callback to set the flag.
    /// </summary>
    public virtual void StartLayer()
    {
        if (this.layerAnimType == AnimType.None)
        {
            this.isLayerAnimOpenDone = true;
        }
        if (xlua != null)
            xlua.InvokeLua("StartLayer");
    }
    public virtual void FirstLoadLayer()
    {
        if (xlua != null)
            xlua.InvokeLua("FirstLoadLayer");
    }
    public virtual void ShowLayer()
    {
        if (xlua != null)
            xlua.InvokeLua("ShowLayer");
    }
    public virtual void EnableLayer()
    {
        graphicRaycaster.enabled = true;
        if (xlua != null)
            xlua.InvokeLua("EnableLayer");
    }
    public virtual void ReloadLayer()
    {
        if (xlua != null)
            xlua.InvokeLua("ReloadLayer");
    }
    public virtual void BeforeHideLayer()
    {
        if (xlua != null)
            xlua.InvokeLua("BeforeHideLayer");
    }
    /// <summary>
    /// Middle layers keep taking raycasts while disabled. Bootom and Top layers stop taking them.
    /// </summary>
    public virtual void DisableLayer()
    {
        if (this.position != Position.Middle)
            graphicRaycaster.enabled = false;
        if (xlua != null)
            xlua.InvokeLua("DisableLayer");
    }
    public virtual void HideLayer()
    {
        if (xlua != null)
            xlua.InvokeLua("HideLayer");
    }
    public virtual void DestroyLayer()
    {
        if (xlua != null)
            xlua.InvokeLua("DestroyLayer");
    }
    /// <summary>
    /// Each child gets this order plus its own addOrder. Order 10 with addOrder 2 gives 12.
    /// </summary>
    public void SetSortOrder(int order)
    {
        this.canvas.sortingOrder = order;
        if (this.childOrders != null)
        {
            this.childOrders.ForEach(childOrder =>
            {
                childOrder.ResetOrder(this.canvas.sortingOrder);
            });
        }
    }
    public void ResetPosition()
    {
        if (gContentAll != null)
        {
            RectTransform rectTrans = gContentAll.GetComponent<RectTransform>();
            if (layerAnimType == AnimType.Slide)
            {
                // Shifting offsetMin and offsetMax by the same x moves the rect right by 1334
                // units and keeps its size.
                rectTrans.offsetMin = new Vector2(1334, 0);
                rectTrans.offsetMax = new Vector2(1334, 0);
            }
            else
            {
                rectTrans.localPosition = new Vector2(0, 0);
                rectTrans.localPosition = new Vector2(0, 0);
            }
        }
        if (xlua != null)
            xlua.InvokeLua("ResetPosition");
    }
    /// <summary>
    /// For non-Slide layers this puts back full scale, zero position and alpha 1. gContentAll must
    /// then have a CanvasGroup.
    /// </summary>
    private void ResetAfterAnim()
    {
        if (gContentAll != null)
        {
            if (layerAnimType != AnimType.Slide)
            {
                gContentAll.transform.localScale = Vector3.one;

                RectTransform rectTrans = gContentAll.GetComponent<RectTransform>();
                rectTrans.localPosition = new Vector2(0, 0);
                rectTrans.localPosition = new Vector2(0, 0);

                CanvasGroup canvasGroup = gContentAll.GetComponent<CanvasGroup>();
                canvasGroup.alpha = 1;
            }
        }
        if (xlua != null)
            xlua.InvokeLua("ResetAfterAnim");
    }
    /// <summary>
    /// Input stays blocked until a done callback turns the raycaster back on. Without an Animator
    /// the layer is marked opened at once and the raycaster is left as it is.
    /// </summary>
    public void PlayAnimation(AnimKey key)
    {
        if (anim != null)
        {
            this.isLayerAnimOpenDone = false;
            anim.enabled = true;
            this.graphicRaycaster.enabled = false;
            // Popup triggers fire at once. Other keys wait 0.2 s in DelayToRunAnim.
            if (key == AnimKey.OpenPopup || key == AnimKey.ClosePopup)
            {
                // OpenPopup also schedules the 0.5 s fallback reset in DelayToResetAfterAnim.
                if (key == AnimKey.OpenPopup)
                    StartCoroutine(DelayToResetAfterAnim());
                anim.SetTrigger(key.ToString());
            }
            else
            {
                StartCoroutine(DelayToRunAnim(key));
            }
        }
        else
            this.isLayerAnimOpenDone = true;
    }
    private IEnumerator DelayToRunAnim(AnimKey key)
    {
        yield return new WaitForSeconds(0.2f);
        anim.SetTrigger(key.ToString());
    }
    /// <summary>
    /// If the content is still partly transparent after 0.5 s, it is forced to its final popup
    /// state, so it is not left faded when the animation has not yet reached full alpha.
    /// </summary>
    private IEnumerator DelayToResetAfterAnim()
    {
        yield return new WaitForSeconds(0.5f);

        if (gContentAll != null)
        {
            if (layerAnimType != AnimType.Slide)
            {
                CanvasGroup canvasGroup = gContentAll.GetComponent<CanvasGroup>();
                if (canvasGroup.alpha < 1)
                {
                    gContentAll.transform.localScale = Vector3.one;

                    RectTransform rectTrans = gContentAll.GetComponent<RectTransform>();
                    rectTrans.localPosition = new Vector2(0, 0);
                    rectTrans.localPosition = new Vector2(0, 0);

                    canvasGroup.alpha = 1;
                }
            }
        }
    }

    /// <summary>
    /// The order is Lua BeforeClose, then onActionClose, then Lua Close, then input is turned off
    /// and the controller hides the layer.
    /// </summary>
    public virtual void Close()
    {
        if (xlua != null)
            xlua.InvokeLua("BeforeClose");
        if (this.onActionClose != null)
            this.onActionClose.Invoke();
        if (xlua != null)
            xlua.InvokeLua("Close");
        graphicRaycaster.enabled = false;
        UILayerController.Instance.HideLayer(this);
    }
    public virtual void OnLayerOpenDone()
    {
        graphicRaycaster.enabled = true;
        this.isLayerAnimOpenDone = true;
        if (xlua != null)
            xlua.InvokeLua("OnLayerOpenDone");
    }
    /// <summary>
    /// The layer is hidden, returned to the controller's cache and marked as not open.
    /// </summary>
    public virtual void OnLayerCloseDone()
    {
        HideLayer();
        UILayerController.Instance.CacheLayer(this);
        this.isLayerAnimOpenDone = false;
        if (xlua != null)
            xlua.InvokeLua("OnLayerCloseDone");
    }
    public virtual void OnLayerOpenPopupDone()
    {
        graphicRaycaster.enabled = true;
        // The Animator is turned off before ResetAfterAnim, so an enabled Animator cannot write
        // animated values over the reset scale, position and alpha.
        anim.enabled = false;
        ResetAfterAnim();
        this.isLayerAnimOpenDone = true;
        if (xlua != null)
            xlua.InvokeLua("OnLayerOpenPopupDone");
    }
    public virtual void OnLayerPopupCloseDone()
    {
        // The Animator is turned off here as in the popup-open path, then the layer is hidden and
        // cached.
        anim.enabled = false;
        HideLayer();
        UILayerController.Instance.CacheLayer(this);
        this.isLayerAnimOpenDone = false;
        if (xlua != null)
            xlua.InvokeLua("OnLayerPopupCloseDone");
    }
    public virtual void OnLayerSlideHideDone()
    {
        this.isLayerAnimOpenDone = false;
        // Game layers stay active after sliding away. All other layers are deactivated.
        if (!this.isGameLayer)
            this.gameObject.SetActive(false);

        if (xlua != null)
            xlua.InvokeLua("OnLayerSlideHideDone");
    }
    public virtual void OnLayerReOpenDone()
    {
        this.graphicRaycaster.enabled = true;
        this.isLayerAnimOpenDone = true;
        if (xlua != null)
            xlua.InvokeLua("OnLayerReOpenDone");
    }
}
