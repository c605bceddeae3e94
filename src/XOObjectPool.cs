using UnityEngine;
using UnityEngine.UI;

/// <summary>
///  Đối tượng object được add vào pool
/// </summary>
public class XOObjectPool : MonoBehaviour
{
    /// <summary>
    /// Flag kept on each pooled object; this class never sets it.
    /// </summary>
    public bool isUsing;
}
