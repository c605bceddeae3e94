/*
 * Declares an empty TextHelper class with no members or behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextHelper
{
}
