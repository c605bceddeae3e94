/*
 * Animates a Text from numCurrent to a target in steps of a hundredth of the gap, at least 1 in
 * size, every 0.015 seconds, then raises OnRunComplete. AddNewNum starts a run, StopRun cancels it
 * showing the target, SetNum jumps without animating. numCurrent persists, so a new run starts
 * where the last stopped.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class XOTextIncrease : MonoBehaviour {
	public Text txtNum;
    public double numCurrent = 0;

    private double numTarget;

    public delegate void RunCompleteDelegate();
    public event RunCompleteDelegate OnRunComplete;

    public void AddNewNum (double num) {
        StopAllCoroutines();
        numTarget = num;
        // Example: from 0 to 50, per is 0.5, raised to 1, so the run takes 50 steps; equal values
        // give per 1 and end after one step.
        double per = (num - numCurrent) / 100;
        if (Mathf.Abs((float)per) < 1) {
            per = per < 0 ? -1 : 1;
        }

        // The target shows at once, but the coroutine overwrites it with numCurrent on its first
        // step.
        txtNum.text = Common.ConvertStringMoney(num);
        StartCoroutine(RunIncrease(per, num));
    }

    public void StopRun() {
        StopAllCoroutines();
        txtNum.text = Common.ConvertStringMoney(numTarget);
    }

    public void SetNum(double num) {
        numTarget = num;
        numCurrent = num;

        txtNum.text = Common.ConvertStringMoney(num);
    }

    private IEnumerator RunIncrease (double per, double target) {
        bool isRun = true;

        while (isRun) {
            numCurrent += per;

            if (per > 0) {
                if (numCurrent > target) {
                    numCurrent = target;
                    isRun = false;
                }
            }
            else if(per<0) {
                if (numCurrent < target) {
                    numCurrent = target;
                    isRun = false;
                }
            }
                
            txtNum.text = Common.ConvertStringMoney(numCurrent);

            yield return new WaitForSeconds(0.015f);
        }

        if (OnRunComplete != null) {
            OnRunComplete.Invoke();
        }
    }
}
