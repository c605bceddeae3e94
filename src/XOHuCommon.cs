/*
 * Drives a number display with an effect object: UpdateHu stores the number, restarts the effect
 * and animates the text toward it, StopHu hides the effect and jumps to the target, ClearHu resets
 * to zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class XOHuCommon : MonoBehaviour {
	public XOTextIncrease uiIncrease;
    public GameObject effect;
    public double number = 0;

    void Awake () {
        uiIncrease.OnRunComplete += OnTextRunComplete;
    }
	
    public void UpdateHu(double num) {
        number = num;
        // Turning the effect off before on restarts it even when it was already active.
        effect.SetActive(false);
        effect.SetActive(true);
        uiIncrease.AddNewNum(num);
    }

    public void StopHu() {
        effect.SetActive(false);
        uiIncrease.StopRun();
    }

    public void ClearHu() {
        number = 0;
        uiIncrease.SetNum(number);
        effect.SetActive(false);
    }

	public void OnTextRunComplete()  {
		
	}
}
