/*
 * Loading overlay that shows and hides its own GameObject. With autoHide, a coroutine asks
 * UILayerController to hide loading after 60 seconds. HideLoading stops any pending wait before
 * hiding.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class LLoading : UILayer
{
    public override void StartLayer()
    {
        base.StartLayer();
    }

    public override void ShowLayer()
    {
        base.ShowLayer();
    }

    public override void ReloadLayer()
    {
        base.ReloadLayer();
    }

    public override void EnableLayer()
    {
        base.EnableLayer();
    }

    public override void DisableLayer()
    {
        base.DisableLayer();
    }

    public override void HideLayer()
    {
        base.HideLayer();
    }

    public void ShowLoading(bool autoHide)
    {
        this.gameObject.SetActive(true);

        // Each autoHide call starts another wait, and HideLoading stops them all.
        if (autoHide) StartCoroutine(WaitToHideLoading());
    }

    public void HideLoading()
    {
        XODebug.LogWarning("Close Loading");
        // Cancels pending auto-hide waits so none can fire during a later showing.
        StopAllCoroutines();
        this.gameObject.SetActive(false);
    }

    public static IEnumerator WaitToHideLoading()
    {
        yield return new WaitForSeconds(60);
        UILayerController.Instance.HideLoading();
    }
}
