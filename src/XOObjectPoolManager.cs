/*
 * Reuses instances of one prefab: GetObject returns the first free one or instantiates a new
 * child, and GiveBackObject frees it and hides it.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Pool of a prefab's instances; XOObjectPool.isUsing marks the ones handed out.
/// </summary>
public class XOObjectPoolManager : MonoBehaviour
{
    public GameObject prefab;

    private List<XOObjectPool> objects = new List<XOObjectPool>();

    public GameObject GetObject()
    {
        // Scans in creation order. The list only grows, so the pool's size equals the most objects
        // ever out at once.
        XOObjectPool obj = objects.FirstOrDefault(a => !a.isUsing);
        if (obj == null)
        {
            obj = Instantiate(prefab, transform).GetComponent<XOObjectPool>();
            objects.Add(obj);
        }
        obj.isUsing = true;
        obj.gameObject.SetActive(true);
        return obj.gameObject;
    }

    public void GiveBackObject(GameObject obj)
    {
        obj.GetComponent<XOObjectPool>().isUsing = false;
        obj.SetActive(false);
    }
}
