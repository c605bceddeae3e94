/*
 * Represents one selectable payline button. Hovering shows the line and highlights its number and
 * background. Clicking asks the owning slot machine, set through Init, to select this line. The
 * selection flag decides whether the background stays visible once the hover highlight is removed.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class XOSlotMachineLineWin : MonoBehaviour, IPointerClickHandler
{
    #region CONSTRUCTOR
    public Text txtNum;
    public Color cNormal;
    public Color cSelect;
    public Image imgBack;
    public GameObject gLine;
    public GameObject gLineBlur;
    public int id;
    [HideInInspector]
    public bool disableTrigger = false;
    [HideInInspector]
    private XOSlotMachine xoSlotMachine;
    /// <summary>
    /// Set by ShowLine and cleared by Hide, so a pointer exit only hides a line that is currently
    /// shown.
    /// </summary>
    bool isEnter;
    public bool isSelected;
    #endregion END
    #region PUBLIC_METHOD
    public void OnPointerEnter()
    {
        if (disableTrigger == true)
        {
            return;
        }
        ShowLine();
    }

    public void OnPointerExit()
    {
        if (disableTrigger == true)
        {
            return;
        }
        if (isEnter)
        {
            Hide();
        }
    }
    public void OnPointerClick(PointerEventData pointerEventData)
    {
        if (disableTrigger == true)
        {
            return;
        }
        // Clicks before Init has supplied the machine are ignored.
        if (xoSlotMachine != null)
        {
            xoSlotMachine.SelectLine(this);
        }
    }

    public void Init(XOSlotMachine xoSlotMachine, bool isSelected)
    {
        this.xoSlotMachine = xoSlotMachine;
        SetLineSelect(isSelected);
    }
    public void SetLineSelect(bool isSelected)
    {
        this.isSelected = isSelected;
        if (imgBack != null)
        {
            // Only the alpha changes, so the background keeps its colour and just shows (1) or
            // hides (0) with the selection.
            imgBack.color = new Color(imgBack.color.r, imgBack.color.g, imgBack.color.b, isSelected ? 1 : 0);
        }
    }
    /// <summary>
    /// A positive autoHideTime starts a coroutine that calls Hide after that many seconds. The
    /// default of -1 leaves the line shown until Hide is called.
    /// </summary>
    public void ShowLine(float autoHideTime = -1)
    {
        isEnter = true;
        txtNum.color = cSelect;
        if (imgBack != null)
        {
            imgBack.color = new Color(imgBack.color.r, imgBack.color.g, imgBack.color.b, 1);
        }
        gLine.SetActive(true);
        if (gLineBlur != null)
        {
            gLineBlur.SetActive(true);
        }

        if (autoHideTime > 0)
        {
            StartCoroutine(WaitToHide(autoHideTime));
        }
    }
    IEnumerator WaitToHide(float time)
    {
        yield return new WaitForSeconds(time);
        Hide();
    }
    public void Hide()
    {
        isEnter = false;
        txtNum.color = cNormal;
        if (imgBack != null)
        {
            // Restores the background according to the selection, so a selected line keeps its
            // background after the hover highlight ends.
            imgBack.color = new Color(imgBack.color.r, imgBack.color.g, imgBack.color.b, isSelected ? 1 : 0);
        }
        gLine.SetActive(false);
        if (gLineBlur != null)
        {
            gLineBlur.SetActive(false);
        }
    }
    #endregion END
}
