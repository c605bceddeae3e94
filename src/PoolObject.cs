/*
 * Component holding a pool name and a pooled flag, without behaviour.
 */
using UnityEngine;

[DisallowMultipleComponent,AddComponentMenu("")]
public class PoolObject : MonoBehaviour
{
    public string poolName;
    public bool isPooled;
}
