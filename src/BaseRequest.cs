/*
 * Abstract base for requests that each build their own WWWForm payload.
 */
using UnityEngine;

public abstract class BaseRequest
{
    public abstract WWWForm GetWWWForm();
}
