/*
 * Keeps a child's Canvas or particle renderer drawn at a fixed offset above its parent layer's
 * sort order.
 */
using UnityEngine;

public class UILayerChildOrder : MonoBehaviour
{
    public int addOrder = 0;

    public void ResetOrder(int parentOrder)
    {
        // A Canvas takes priority. The particle renderer is used only when no Canvas is present.
        Canvas canvas = GetComponent<Canvas>();
        if (canvas != null)
            canvas.sortingOrder = parentOrder + addOrder;
        else
        {
            ParticleSystemRenderer particleRenderer = GetComponent<ParticleSystemRenderer>();
            if (particleRenderer != null)
                particleRenderer.sortingOrder = parentOrder + addOrder;
        }
    }
}
