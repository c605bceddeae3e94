using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The card-picker test scene: the card sprites and the two picked lists with their scroll lists.
/// </summary>
public class TestManager : MonoBehaviour
{
    public static TestManager Instance;

    public List<Sprite> sprImage;
    public List<int> listTop = new List<int>();
    public List<int> listPlayer = new List<int>();
    public LoopScrollRect leftScroll1;
    public LoopScrollRect rightScroll1;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// The player's cards beat the top ones with as many cards and a higher highest card; an empty
    /// top is always beaten.
    /// </summary>
    public void CheckDanh()
    {
        bool win = listTop.Count == 0 || (listPlayer.Count == listTop.Count && listPlayer.Max() > listTop.Max());
        XODebug.LogWarning("CheckDanh: " + (win ? "win" : "lose"));
    }
}
