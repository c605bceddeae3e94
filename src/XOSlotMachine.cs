/*
 * Drives a slot machine made of columns. The three StartMachine methods regroup result ids into a
 * dictionary keyed by column and launch the MachineRunning coroutine. That coroutine starts each
 * column after a delay, in natural, shuffled or configured order. It then waits for the last
 * started column's animator to return to idle, and on the 25-line types marks or expands wild
 * columns. isRunning blocks overlapping spins and is cleared when a spin ends or by ClearUI. Line
 * selection keeps idLineSelecteds in step with the line views and raises OnCallBackLineSelectLua
 * after changes.
 */
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;

public class XOSlotMachine : MonoBehaviour
{
	/// <summary>
	/// Raised after the selected-line list changes.
	/// </summary>
	public class CallBackLineSelectLua : UnityEvent
	{
	}

	/// <summary>
	/// Raised when a 25-line spin ends with a wild on the reels, before the wild columns are
	/// converted.
	/// </summary>
	public class CallBackShowWildItemLua : UnityEvent
	{
	}

	/// <summary>
	/// Chooses the end-of-spin handling: the 20-line type just stops, and both 25-line types expand
	/// wild columns; in free spins the stick-wild type marks wild cells instead.
	/// </summary>
	public enum MachineType
	{
		SLOT_20_LINE,
		SLOT_25_LINE,
		SLOT_25_LINE_STICK_WILD
	}

	public List<XOSlotMachineColumn> columns;

	[Space(10f)]
	public List<Sprite> sprIcons;

	public List<Sprite> sprIconBlurs;

	public List<RuntimeAnimatorController> itemAnimators;

	public List<SkeletonDataAsset> itemSkeletons;

	[Space(10f)]
	public List<XOSlotMachineLineWin> lineWins;

	/// <summary>
	/// When set, columns start in shuffled order and stepLineRuns is ignored.
	/// </summary>
	public bool allowRandomIndex;

	/// <summary>
	/// Splits a flat id list in StartMachineLeftToRight, where id i goes to column i % configCol,
	/// and sets how many columns MachineRunning starts.
	/// </summary>
	public int configCol;

	/// <summary>
	/// Used by StartMachineUpToDown, where id i goes to column i / configRow.
	/// </summary>
	public int configRow;

	[Space(10f)]
	public float speedDefault = 1f;

	/// <summary>
	/// Copied from speedNew when each spin begins, so SetSpeed affects only the next spin.
	/// </summary>
	public float speed = 1f;

	public float delayNextColumn;

	public float delayToWaitEnd;

	public bool isRunning;

	public bool allowSelectLineInMachine;

	[HideInInspector]
	public List<int> idLineSelecteds = new List<int>();

	/// <summary>
	/// Column start order, used only when its length equals configCol and random order is off.
	/// </summary>
	public List<int> stepLineRuns;

	public MachineType type;

	[Space(10f)]
	[Header("25LINE MACHINE")]
	public List<GameObject> gWillCards;

	/// <summary>
	/// Indexed by item cell index rather than by column, and hidden at the start of every non-free
	/// spin.
	/// </summary>
	public List<GameObject> gFreeWillCards;

	[Space(10f)]
	public List<Sprite> sprFreeIcons;

	public List<RuntimeAnimatorController> itemFreeAnimators;

	public List<SkeletonDataAsset> itemFreeSkeletons;

	[Space(10f)]
	public int idItemWild;

	public int idItemBonus;

	public int idItemFree;

	public int idItemJackpot;

	[HideInInspector]
	private bool isSpinFree;

	public CallBackLineSelectLua OnCallBackLineSelectLua = new CallBackLineSelectLua();

	public CallBackShowWildItemLua OnCallBackShowWildItemLua = new CallBackShowWildItemLua();

	private float speedNew = 1f;

	public void Start()
	{
		columns.ForEach(a =>
		{
			a.FirstRandomItem();
		});
	}

	/// <summary>
	/// Fills one random icon per cell, assuming every column has as many items as the first, and
	/// feeds them as a row-major list.
	/// </summary>
	[ContextMenu("TEST")]
	public void StartTest()
	{
		List<int> list = new List<int>();
		for (int i = 0; i < columns.Count * columns[0].items.Count; i++)
		{
			list.Add(Random.Range(0, sprIcons.Count));
		}
		StartMachineLeftToRight(list);
	}

	/// <summary>
	/// Reads ids row by row: with configCol 5, ids 0 to 4 go to columns 0 to 4, and id 5 goes to
	/// column 0 again. A call while a spin runs is ignored.
	/// </summary>
	public void StartMachineLeftToRight(List<int> ids)
	{
		if (!isRunning)
		{
			isRunning = true;
			Dictionary<int, List<int>> colIds = new Dictionary<int, List<int>>();
			for (int i = 0; i < ids.Count; i++)
			{
				int column = i % configCol;
				if (!colIds.ContainsKey(column))
				{
					colIds.Add(column, new List<int>());
				}
				colIds[column].Add(ids[i]);
			}
			StartCoroutine(MachineRunning(colIds));
		}
	}

	/// <summary>
	/// Reads ids column by column: with configRow 3, ids 0 to 2 fill column 0 and ids 3 to 5 fill
	/// column 1.
	/// </summary>
	public void StartMachineUpToDown(List<int> ids)
	{
		if (!isRunning)
		{
			isRunning = true;
			Dictionary<int, List<int>> colIds = new Dictionary<int, List<int>>();
			for (int i = 0; i < ids.Count; i++)
			{
				int column = i / configRow;
				if (!colIds.ContainsKey(column))
				{
					colIds.Add(column, new List<int>());
				}
				colIds[column].Add(ids[i]);
			}
			StartCoroutine(MachineRunning(colIds));
		}
	}

	/// <summary>
	/// Each array holds one column's ids, in column order.
	/// </summary>
	public void StartMachine(List<int[]> slots)
	{
		if (!isRunning)
		{
			isRunning = true;
			Dictionary<int, List<int>> colIds = new Dictionary<int, List<int>>();
			for (int i = 0; i < slots.Count; i++)
			{
				colIds.Add(i, slots[i].ToList());
			}
			StartCoroutine(MachineRunning(colIds));
		}
	}

	public void SetSpeed(float speed)
	{
		speedNew = speed;
	}

	/// <summary>
	/// colIds needs an entry for every started column, or the lookup throws when that column
	/// starts.
	/// </summary>
	private IEnumerator MachineRunning(Dictionary<int, List<int>> colIds)
	{
		// Outside free spins, the wild cell markers from earlier free spins are cleared.
		if (type == MachineType.SLOT_25_LINE_STICK_WILD && !isSpinFree)
		{
			gFreeWillCards.ForEach(a =>
			{
				a.SetActive(false);
			});
		}
		List<int> indexs = new List<int>();
		for (int i = 0; i < configCol; i++)
		{
			indexs.Add(i);
		}
		if (allowRandomIndex)
		{
			Common.Shuffle(indexs);
		}
		else if (stepLineRuns.Count == configCol)
		{
			indexs = stepLineRuns;
		}
		speed = speedNew;
		foreach (int index in indexs)
		{
			// Each column, the first included, waits delayNextColumn / speed before it starts.
			yield return new WaitForSeconds(delayNextColumn / speed);
			// A cleared isRunning stops the columns that have not started yet.
			if (!isRunning)
			{
				break;
			}
			columns[index].StartRun(colIds[index]);
		}
		if (isRunning)
		{
			yield return new WaitForSeconds(0.5f / speed);
			// The column polled is the last one in start order; a null entry falls back to a fixed
			// delayToWaitEnd wait.
			XOSlotMachineColumn col = columns[indexs.Last()];
			if (col == null)
			{
				yield return new WaitForSeconds(delayToWaitEnd / speed);
			}
			else
			{
				yield return new WaitUntil(() => col.anim.GetCurrentAnimatorStateInfo(0).IsName(col.animStateIdle));
			}

			switch (type)
			{
			case MachineType.SLOT_20_LINE:
				isRunning = false;
				yield break;
			case MachineType.SLOT_25_LINE:
			{
				bool hasWill = false;
				for (int i = 0; i < columns.Count; i++)
				{
					if (columns[i].items.Any(a => a.iconIndex == idItemWild))
					{
						hasWill = true;
						gWillCards[i].SetActive(true);
					}
				}
				if (hasWill)
				{
					OnCallBackShowWildItemLua.Invoke();
					yield return new WaitForSeconds(0.7f / speed);
					for (int i = 0; i < gWillCards.Count; i++)
					{
						if (!gWillCards[i].activeSelf)
						{
							continue;
						}
						foreach (XOSlotMachineItem item in columns[i].items)
						{
							// This turns a single wild into a whole wild column.
							if (item.iconIndex != idItemBonus && item.iconIndex != idItemFree && item.iconIndex != idItemJackpot)
							{
								item.SetItem(GetIconByIndex(idItemWild), GetAnimatorByIndex(idItemWild), GetSkeletonByIndex(idItemWild), idItemWild);
							}
						}
					}
					// isRunning clears before the overlays hide, so a new spin may start during
					// this last wait.
					isRunning = false;
					yield return new WaitForSeconds(0.8f / speed);
					gWillCards.ForEach(a =>
					{
						a.SetActive(false);
					});
					break;
				}
				isRunning = false;
				break;
			}
			case MachineType.SLOT_25_LINE_STICK_WILD:
				// Wild cells are marked on gFreeWillCards by cell index and stay shown until a
				// non-free spin begins.
				if (isSpinFree)
				{
					isRunning = false;
					for (int i = 0; i < columns.Count; i++)
					{
						for (int j = 0; j < columns[i].items.Count; j++)
						{
							if (columns[i].items[j].iconIndex == idItemWild)
							{
								gFreeWillCards[columns[i].items[j].index].SetActive(true);
							}
						}
					}
				}
				else
				{
					bool hasWill = false;
					for (int i = 0; i < columns.Count; i++)
					{
						if (columns[i].items.Any(a => a.iconIndex == idItemWild))
						{
							hasWill = true;
							gWillCards[i].SetActive(true);
						}
					}
					if (hasWill)
					{
						OnCallBackShowWildItemLua.Invoke();
						// Unlike the plain 25-line path, these two waits are not scaled by speed.
						yield return new WaitForSeconds(0.7f);
						for (int i = 0; i < gWillCards.Count; i++)
						{
							if (!gWillCards[i].activeSelf)
							{
								continue;
							}
							foreach (XOSlotMachineItem item in columns[i].items)
							{
								if (item.iconIndex != idItemBonus && item.iconIndex != idItemFree && item.iconIndex != idItemJackpot)
								{
									item.SetItem(GetIconByIndex(idItemWild), GetAnimatorByIndex(idItemWild), GetSkeletonByIndex(idItemWild), idItemWild);
								}
							}
						}
						isRunning = false;
						yield return new WaitForSeconds(0.8f);
						gWillCards.ForEach(a =>
						{
							a.SetActive(false);
						});
					}
					else
					{
						isRunning = false;
					}
				}
				break;
			}
		}
	}

	public void InitLineSelected(List<int> idLines)
	{
		if (idLines == null)
		{
			idLines = new List<int>();
		}
		// The caller's list itself is stored, so later toggles change it; null gives an empty
		// selection.
		idLineSelecteds = idLines;
		if (allowSelectLineInMachine)
		{
			foreach (XOSlotMachineLineWin lineWin in lineWins)
			{
				lineWin.Init(this, idLineSelecteds.Contains(lineWin.id));
			}
		}
		OnCallBackLineSelectLua.Invoke();
	}

	/// <summary>
	/// Toggles a line from its view, and does nothing when in-machine selection is off.
	/// </summary>
	public void SelectLine(XOSlotMachineLineWin xoLine)
	{
		if (allowSelectLineInMachine)
		{
			if (xoLine.isSelected)
			{
				idLineSelecteds.Remove(xoLine.id);
				xoLine.SetLineSelect(false);
			}
			else
			{
				idLineSelecteds.Add(xoLine.id);
				xoLine.SetLineSelect(true);
			}
			OnCallBackLineSelectLua.Invoke();
		}
	}

	/// <summary>
	/// Toggles by id. The stored list changes even when in-machine selection is off, but the views
	/// update only when it is on.
	/// </summary>
	public void SelectLine(int id)
	{
		if (lineWins == null)
		{
			return;
		}
		if (idLineSelecteds.Contains(id))
		{
			idLineSelecteds.Remove(id);
			if (allowSelectLineInMachine)
			{
				lineWins.FirstOrDefault(a => a.id == id).SetLineSelect(false);
			}
		}
		else
		{
			idLineSelecteds.Add(id);
			if (allowSelectLineInMachine)
			{
				lineWins.FirstOrDefault(a => a.id == id).SetLineSelect(true);
			}
		}
		OnCallBackLineSelectLua.Invoke();
	}

	/// <summary>
	/// Lines in lineTemps show for the given time and the others hide; ShowLineAndItemWin passes
	/// -1.
	/// </summary>
	public void ShowLineSelected(List<int> lineTemps, float time)
	{
		if (lineWins == null)
		{
			return;
		}
		foreach (XOSlotMachineLineWin lineWin in lineWins)
		{
			if (lineTemps.Contains(lineWin.id))
			{
				lineWin.ShowLine(time);
			}
			else
			{
				lineWin.Hide();
			}
		}
	}

	public void HideLineWin()
	{
		if (lineWins != null)
		{
			lineWins.ForEach(a =>
			{
				a.Hide();
			});
		}
	}

	public void ShowLineAndItemWin(List<int> lineTemps, List<int> itemWins)
	{
		ShowLineSelected(lineTemps, -1f);
		columns.ForEach(a =>
		{
			a.ShowItemWin(itemWins);
		});
	}

	public void HideItemWin()
	{
		columns.ForEach(a =>
		{
			a.HideItemWin();
		});
	}

	public void HideItemWin(List<int> itemIds)
	{
		columns.ForEach(a =>
		{
			a.HideItemWin(itemIds);
		});
	}

	public void EnableLineWinTrigger()
	{
		if (lineWins != null)
		{
			lineWins.ForEach(a =>
			{
				a.disableTrigger = false;
			});
		}
	}

	public void DisableLineWinTrigger()
	{
		if (lineWins != null)
		{
			lineWins.ForEach(a =>
			{
				a.disableTrigger = true;
			});
		}
	}

	/// <summary>
	/// Switches skeleton lookups to the free set and rerolls every column's face.
	/// </summary>
	public void ReadyFreeSpin()
	{
		isSpinFree = true;
		columns.ForEach(a =>
		{
			a.FirstRandomItem();
		});
	}

	public void ClearUI()
	{
		// Stopping MachineRunning ends its pending column starts, even if a new spin starts at once.
		StopAllCoroutines();
		isRunning = false;
		// speedNew keeps the last SetSpeed value, and the next spin copies it back into speed.
		speed = speedDefault;
		HideLineWin();
		HideItemWin();
		EnableLineWinTrigger();
		foreach (XOSlotMachineColumn column in columns)
		{
			column.StopRun();
			column.ClearUI();
		}
	}

	public Sprite GetIconByIndex(int index)
	{
		return sprIcons[index];
	}

	public Sprite GetRandomIcon()
	{
		return sprIcons[Random.Range(0, sprIcons.Count)];
	}

	public Sprite GetIconBlurByIndex(int index)
	{
		return sprIconBlurs[index];
	}

	public Sprite GetRandomIconBlur()
	{
		return sprIconBlurs[Random.Range(0, sprIconBlurs.Count)];
	}

	/// <summary>
	/// An index past the animator list gives null; the sprite lookups above do no range check.
	/// </summary>
	public RuntimeAnimatorController GetAnimatorByIndex(int index)
	{
		if (itemAnimators != null && index < itemAnimators.Count)
		{
			return itemAnimators[index];
		}
		return null;
	}

	/// <summary>
	/// Searches every column for the item with that cell index, returning null when none matches.
	/// </summary>
	public XOSlotMachineItem GetItemByIndex(int index)
	{
		foreach (XOSlotMachineColumn column in columns)
		{
			XOSlotMachineItem item = column.items.FirstOrDefault(a => a.index == index);
			if (item != null)
			{
				return item;
			}
		}
		return null;
	}

	public SkeletonDataAsset GetSkeletonByIndex(int index)
	{
		// During free spins only the free skeleton set is used, with no fall back to the normal
		// set.
		if (isSpinFree)
		{
			if (itemFreeSkeletons != null && index < itemFreeSkeletons.Count)
			{
				return itemFreeSkeletons[index];
			}
		}
		else if (itemSkeletons != null && index < itemSkeletons.Count)
		{
			return itemSkeletons[index];
		}
		return null;
	}
}
