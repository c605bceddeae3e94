/*
 * Shows the sprite at a stored index; left and right clicks append that index to TestManager's top
 * or player list and reload the matching scroll with the list's new count.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarItemTest : MonoBehaviour {
	public Image img;
	int idx;
	void Load(int idx){
		this.idx = idx;
		img.sprite = TestManager.Instance.sprImage[idx];
	}

	public void ButtonLeftClickListener(){
		TestManager.Instance.listTop.Add(idx);
		TestManager.Instance.leftScroll1.Load(TestManager.Instance.listTop.Count);
	}

	public void ButtonRightClickListener(){
		TestManager.Instance.listPlayer.Add(idx);
		TestManager.Instance.rightScroll1.Load(TestManager.Instance.listPlayer.Count);
		// CheckDanh runs only after the player list and right scroll are updated.
		TestManager.Instance.CheckDanh();
	}
}
