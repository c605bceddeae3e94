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
        layer.gameObject.SetActive(true);
        // Wide screens (ratio above 1.9) match the canvas to the height.
        layer.InitLayer(key, (float)Screen.width / Screen.height, 1f);
        layer.SetLayerIndex(layers.Count > 0 ? layers[layers.Count - 1].layerIndex + 1 : 0);
        layers.Add(layer);
        // Ten orders a layer leave room for its UILayerChildOrder children.
        layer.SetSortOrder((layer.layerIndex + 1) * 10);
        if (isNew)
            layer.StartLayer();
        layer.ShowLayer();
        layer.EnableLayer();
        layer.PlayAnimation(layer.layerAnimType == UILayer.AnimType.Popup ? UILayer.AnimKey.OpenPopup : UILayer.AnimKey.Open);
        return layer;
    }

    public void HideLayer(UILayer layer)
    {
        layer.BeforeHideLayer();
        layer.DisableLayer();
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
