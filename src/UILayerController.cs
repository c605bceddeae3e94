using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The layers' root. Makes each layer from the prefab of the same name that the scene gives it,
/// drives its lifecycle, and keeps closed layers for reuse unless they allow destroying.
/// </summary>
public class UILayerController : MonoBehaviour
{
    public static UILayerController Instance;

    public List<UILayer> layerPrefabs;
    public LLoading layerLoading;
    public Camera uiCamera;

    List<UILayer> layers = new List<UILayer>();
    List<UILayer> layerCaches = new List<UILayer>();

    void Awake()
    {
        Instance = this;
    }

    public UILayer ShowLayer(string key)
    {
        UILayer layer = layerCaches.Find(cache => cache.layerKey == key);
        bool isNew = layer == null;
        if (isNew)
        {
            UILayer prefab = layerPrefabs.Find(item => item.name == key);
            if (prefab == null)
            {
                XODebug.LogWarning("No layer " + key);
                return null;
            }
            layer = Instantiate(prefab, transform);
        }
        layerCaches.Remove(layer);
        // The layer on top stays beneath the new one: disabled, and slid out unless a popup covers it.
        if (layers.Count > 0)
        {
            UILayer top = layers[layers.Count - 1];
            top.DisableLayer();
            if (layer.layerAnimType != UILayer.AnimType.Popup && top.anim != null)
                top.PlayAnimation(UILayer.AnimKey.Hide);
        }
        layer.gameObject.SetActive(true);
        // Wide screens (ratio above 1.9) match the canvas to the height.
        layer.InitLayer(key, (float)Screen.width / Screen.height, 1f);
        layer.SetLayerIndex(layers.Count > 0 ? layers[layers.Count - 1].layerIndex + 1 : 0);
        layers.Add(layer);
        // Ten orders a layer leave room for its UILayerChildOrder children.
        layer.SetSortOrder((layer.layerIndex + 1) * 10);
        if (isNew)
        {
            layer.StartLayer();
            layer.FirstLoadLayer();
        }
        layer.ShowLayer();
        layer.EnableLayer();
        if (layer.anim != null)
            layer.ResetPosition();
        layer.PlayAnimation(layer.layerAnimType == UILayer.AnimType.Popup ? UILayer.AnimKey.OpenPopup : UILayer.AnimKey.Open);
        return layer;
    }

    public void HideLayer(UILayer layer)
    {
        layer.BeforeHideLayer();
        layer.DisableLayer();
        // The layer beneath the top one becomes the top again, sliding back if it slid out.
        if (layers.Count > 1 && layers[layers.Count - 1] == layer)
        {
            UILayer beneath = layers[layers.Count - 2];
            beneath.gameObject.SetActive(true);
            beneath.EnableLayer();
            beneath.ReloadLayer();
            if (layer.layerAnimType != UILayer.AnimType.Popup && beneath.anim != null)
                beneath.PlayAnimation(UILayer.AnimKey.ReOpen);
        }
        if (layer.anim != null)
            layer.PlayAnimation(layer.layerAnimType == UILayer.AnimType.Popup ? UILayer.AnimKey.ClosePopup : UILayer.AnimKey.Close);
        else
            layer.OnLayerCloseDone();
    }

    public void CacheLayer(UILayer layer)
    {
        layers.Remove(layer);
        if (layer.allowDestroy)
        {
            layer.DestroyLayer();
            Destroy(layer.gameObject);
        }
        else
        {
            layer.gameObject.SetActive(false);
            layerCaches.Add(layer);
        }
    }

    public void ShowLoading(bool autoHide)
    {
        layerLoading.ShowLoading(autoHide);
    }

    public void HideLoading()
    {
        layerLoading.HideLoading();
    }

    public Vector3 GetMousePoint()
    {
        return uiCamera.ScreenToWorldPoint(Input.mousePosition);
    }
}
