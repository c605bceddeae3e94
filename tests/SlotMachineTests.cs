/*
 * Drives XOSlotMachine through a hand-built 3×3 scene. Build wires up the columns, items, clones,
 * line markers, wild markers and a pooled audio controller, and Spin plays the reel clip's events
 * itself whenever a column enters Spin. Tests start the machine in one of its forms and step
 * frames through EngineHost. They then compare the board, the wild markers, the line states and
 * the column speeds with expected values. Build seeds Random, so random orders and icons repeat
 * from run to run.
 */
using System.Collections.Generic;
using System.Linq;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static XOSlotMachine.MachineType;

public class SlotMachineTests
{
    /// <summary>
    /// Icon ids 3 to 6 are the special items, and Build hands them to the machine.
    /// </summary>
    const int Cols = 3, Rows = 3, Wild = 3, Bonus = 4, Free = 5, Jackpot = 6;
    /// <summary>
    /// Nine is 0,1,2,3,4,5,6,0,1: every icon id once, plus two repeats.
    /// </summary>
    static readonly List<int> Nine = Enumerable.Range(0, 9).Select(i => i % 7).ToList();
    readonly AudioClip stopSound = new AudioClip(2f);
    XOSlotMachine m;
    XOObjectPoolManager pool;
    /// <summary>
    /// Counts of the machine's line-select and show-wild events, raised through its UnityEvents.
    /// </summary>
    int lineEvents, wildEvents;

    static List<T> Assets<T>(int n) where T : Object, new() => Enumerable.Range(0, n).Select(i => new T()).ToList();

    static T Child<T>(Component parent, string name) where T : Component
    {
        var g = new GameObject(name);
        g.transform.SetParent(parent.transform);
        return g.AddComponent<T>();
    }

    // A cell: icon, animator, child skeleton; clones hold the icon only.
    static XOSlotMachineItem Item(Component column, int index, bool clone)
    {
        XOSlotMachineItem item = Child<XOSlotMachineItem>(column, "item" + index);
        item.index = index;
        item.imgIcon = item.gameObject.AddComponent<Image>();
        if (!clone)
        {
            item.anim = item.gameObject.AddComponent<Animator>();
            item.skeleton = Child<SkeletonGraphic>(item, "skeleton");
        }
        return item;
    }

    // The scene; board index = row * Cols + column.
    void Build(XOSlotMachine.MachineType type)
    {
        EngineHost.Reset();
        // The fixed seed makes the shuffled start order and the random icons repeat.
        // RandomIndexShufflesTheStartOrder relies on this seed giving an order other than 0, 1, 2.
        Random.InitState(3);
        // Stop sounds play through pooled AudioItems, each with its own AudioSource, which the
        // first test counts.
        pool = new GameObject("poolAudio").AddComponent<XOObjectPoolManager>();
        pool.prefab = new GameObject("audioItem");
        pool.prefab.AddComponent<XOObjectPool>();
        pool.prefab.AddComponent<AudioItem>().mAudio = pool.prefab.AddComponent<AudioSource>();
        new GameObject("audio").AddComponent<AudioController>().poolAudio = pool;

        m = new GameObject("machine").AddComponent<XOSlotMachine>();
        m.type = type;
        m.configCol = Cols;
        m.configRow = Rows;
        m.delayNextColumn = 0.1f;
        m.stepLineRuns = new List<int>();
        m.sprIcons = Assets<Sprite>(7);
        m.sprIconBlurs = Assets<Sprite>(7);
        m.itemAnimators = Assets<RuntimeAnimatorController>(7);
        m.itemSkeletons = Assets<SkeletonDataAsset>(3);
        m.itemFreeSkeletons = Assets<SkeletonDataAsset>(7);
        m.idItemWild = Wild;
        m.idItemBonus = Bonus;
        m.idItemFree = Free;
        m.idItemJackpot = Jackpot;
        m.columns = new List<XOSlotMachineColumn>();
        m.gWillCards = new List<GameObject>();
        // One free-spin wild marker per cell, compared with one wild marker per column in
        // gWillCards.
        m.gFreeWillCards = Enumerable.Range(0, Cols * Rows).Select(i => new GameObject("freeWild" + i)).ToList();
        for (int c = 0; c < Cols; c++)
        {
            XOSlotMachineColumn col = Child<XOSlotMachineColumn>(m, "column" + c);
            col._machine = m;
            col._SoundStopLine = stopSound;
            col.animStateIdle = "Idle";
            col.animStateSpin = "Spin";
            col.anim = col.gameObject.AddComponent<Animator>();
            // Columns start in Idle, and Spinning watches for the switch to Spin.
            col.anim.Play("Idle");
            col.items = Enumerable.Range(0, Rows).Select(r => Item(col, r * Cols + c, false)).ToList();
            // Clones get -1 and -2, which lie outside the 0 to 8 board range.
            col.itemClones = new List<XOSlotMachineItem> { Item(col, -1, true), Item(col, -2, true) };
            m.columns.Add(col);
            m.gWillCards.Add(new GameObject("wild" + c));
        }
        // Every wild marker starts hidden, so tests see only what a spin turns on.
        m.gWillCards.Concat(m.gFreeWillCards).ToList().ForEach(g => g.SetActive(false));
        m.lineWins = Enumerable.Range(1, 3).Select(id =>
        {
            XOSlotMachineLineWin line = Child<XOSlotMachineLineWin>(m, "line" + id);
            line.id = id;
            line.txtNum = Child<Text>(line, "num");
            line.imgBack = Child<Image>(line, "back");
            line.gLine = new GameObject("gLine");
            line.gLineBlur = new GameObject("gLineBlur");
            line.cNormal = Color.white;
            line.cSelect = Color.yellow;
            line.gLine.SetActive(false);
            line.gLineBlur.SetActive(false);
            return line;
        }).ToList();
        m.OnCallBackLineSelectLua.AddListener(() => lineEvents++);
        m.OnCallBackShowWildItemLua.AddListener(() => wildEvents++);
        EngineHost.Frame();
    }

    bool Spinning(int c) => m.columns[c].anim.GetCurrentAnimatorStateInfo(0).IsName("Spin");

    // The reel clip: its events, then back to idle.
    static void Reel(XOSlotMachineColumn col)
    {
        // Events fire in clip order with -1, meaning every cell. The return to Idle is what the
        // machine waits for before it stops running.
        col.OnStartSpin();
        col.OnChangeIconRandom(-1);
        col.OnChangeBlurIconRandom(-1);
        col.OnChangeBlurIcon(-1);
        col.OnChangeRealIcon(-1);
        col.OnSpinDone();
        col.anim.Play(col.animStateIdle);
    }

    List<int> Spin(System.Action start)
    {
        var order = new List<int>();
        start();
        // Each frame, every column seen in Spin is recorded and reeled at once, so order holds the
        // start order. The 5 second limit fails the test if isRunning never clears.
        Assert.True(EngineHost.RunUntil(() =>
        {
            for (int c = 0; c < Cols; c++)
            {
                if (Spinning(c))
                {
                    order.Add(c);
                    Reel(m.columns[c]);
                }
            }
            return !m.isRunning;
        }, 5f));
        return order;
    }

    // (column, seconds after the call) as each column starts.
    List<(int col, float at)> Starts()
    {
        var starts = new List<(int col, float at)>();
        // Times are measured from the call, so the first entry already includes one column delay.
        float t0 = Time.time;
        EngineHost.RunUntil(() =>
        {
            for (int c = 0; c < Cols; c++)
            {
                if (Spinning(c) && !starts.Any(s => s.col == c))
                {
                    starts.Add((c, Time.time - t0));
                }
            }
            return starts.Count == Cols;
        }, 3f);
        return starts;
    }

    /// <summary>
    /// Sorting cells by board index gives the icons in row-major order.
    /// </summary>
    int[] Board() => m.columns.SelectMany(c => c.items).OrderBy(i => i.index).Select(i => i.iconIndex).ToArray();

    /// <summary>
    /// Column c gets ids c*3 to c*3+2 from top to bottom. For example, Reels(2,2,2,1,1,1,0,0,0)
    /// fills column 0 with 2s, so every row of the board reads 2,1,0.
    /// </summary>
    static List<int[]> Reels(params int[] ids) => Enumerable.Range(0, Cols).Select(c => ids.Skip(c * Rows).Take(Rows).ToArray()).ToList();

    [Fact]
    public void EachStartFormLandsItsIdsColumnByColumnWithTheStopSounds()
    {
        Build(SLOT_20_LINE);

        List<int> order = Spin(() =>
        {
            m.StartMachineLeftToRight(Nine);
            // This call comes while the first spin runs, and it is ignored, since the board still
            // matches Nine afterwards.
            m.StartMachineLeftToRight(Nine.Select(i => 1).ToList());
        });

        Assert.Equal(new[] { 0, 1, 2 }, order);
        // Left-to-right lists are in board order, so the board equals the list.
        Assert.Equal(Nine, Board());
        // Three stop sounds, one per column, are still playing from the pool.
        Assert.Equal(3, pool.GetComponentsInChildren<AudioItem>().Count(a => a.mAudio.clip == stopSound && a.mAudio.isPlaying));

        Spin(() => m.StartMachineUpToDown(Nine));
        // Up-to-down lists are read column by column: board index 1 (row 0, column 1) gets Nine[3]
        // = 3, and index 3 gets Nine[1] = 1.
        Assert.Equal(new[] { 0, 3, 6, 1, 4, 0, 2, 5, 1 }, Board());

        Spin(() => m.StartMachine(Reels(2, 2, 2, 1, 1, 1, 0, 0, 0)));
        Assert.Equal(new[] { 2, 1, 0, 2, 1, 0, 2, 1, 0 }, Board());
    }

    [Fact]
    public void ColumnsStartInStepOrderAndTheLastOneEndsTheSpin()
    {
        Build(SLOT_20_LINE);
        // stepLineRuns sets the start order. Each column, the first included, waits
        // delayNextColumn after the previous one.
        m.stepLineRuns = new List<int> { 2, 0, 1 };
        m.delayNextColumn = 0.2f;

        m.StartMachineLeftToRight(Nine);
        // A speed change during a spin leaves that spin at speed 1 and applies from the next
        // start.
        m.SetSpeed(2f);
        List<(int col, float at)> first = Starts();
        Assert.Equal(new[] { 2, 0, 1 }, first.Select(s => s.col));
        for (int i = 0; i < Cols; i++)
        {
            // Start i is expected at 0.2 × (i + 1) seconds, allowing up to 0.06 s of frame lag.
            Assert.InRange(first[i].at, 0.2f * (i + 1) - 0.001f, 0.2f * (i + 1) + 0.06f);
        }
        Assert.All(m.columns, c => Assert.Equal(1f, c.anim.speed));

        // Columns 2 and 0 going idle is not enough; only the last column in step order, column 1,
        // ends the run.
        m.columns[2].anim.Play("Idle");
        m.columns[0].anim.Play("Idle");
        EngineHost.Run(1f);
        Assert.True(m.isRunning);
        m.columns[1].anim.Play("Idle");
        EngineHost.Frame();
        Assert.False(m.isRunning);

        m.StartMachineLeftToRight(Nine);
        // At speed 2 the delay halves to 0.2 / 2 = 0.1 per column, so the third column starts near
        // 0.3 s.
        Assert.InRange(Starts()[2].at, 0.3f - 0.001f, 0.36f);
        Assert.All(m.columns, c => Assert.Equal(2f, c.anim.speed));
    }

    [Fact]
    public void RandomIndexShufflesTheStartOrder()
    {
        Build(SLOT_20_LINE);
        m.allowRandomIndex = true;

        m.StartMachineLeftToRight(Nine);
        List<int> order = Starts().Select(s => s.col).ToList();

        // The same three columns come out, in a shuffled rather than sorted order.
        Assert.Equal(new[] { 0, 1, 2 }, order.OrderBy(c => c));
        Assert.NotEqual(new[] { 0, 1, 2 }, order);
    }

    [Fact]
    public void ReelEventsSetOneCellAllCellsOrAClonePastTheItems()
    {
        Build(SLOT_20_LINE);
        // Column 1 is to land on 4, 5, 6.
        m.StartMachine(Reels(0, 0, 0, 4, 5, 6, 1, 1, 1));
        EngineHost.RunUntil(() => Spinning(1), 1f);
        XOSlotMachineColumn col = m.columns[1];
        XOSlotMachineItem a = col.items[0], b = col.items[1], k0 = col.itemClones[0], k1 = col.itemClones[1];
        // Item 4 is column 1's middle cell, b. Its win display is set here so the test can see
        // OnStartSpin undo it.
        m.ShowLineAndItemWin(new List<int>(), new List<int> { 4 });
        col.OnStartSpin();
        Assert.True(b.imgIcon.enabled && !b.skeleton.enabled && !b.anim.enabled);

        // An argument below Rows targets one item, here b, which shows the blur sprite of its
        // target id 5; the other items keep normal sprites.
        col.OnChangeBlurIcon(1);
        Assert.Equal(m.sprIconBlurs[5], b.imgIcon.sprite);
        Assert.Contains(a.imgIcon.sprite, m.sprIcons);
        // An argument of Rows or more targets the clone at argument minus Rows: 4 - 3 = 1, so k1
        // is blurred while k0 stays normal.
        col.OnChangeBlurIconRandom(4);
        Assert.Contains(k1.imgIcon.sprite, m.sprIconBlurs);
        Assert.Contains(k0.imgIcon.sprite, m.sprIcons);
        // -1 covers every item and clone, each blurred to its current iconIndex.
        col.OnChangeCurrentBlurIcon(-1);
        Assert.All(col.items.Concat(col.itemClones), i => Assert.Equal(m.sprIconBlurs[i.iconIndex], i.imgIcon.sprite));
        col.OnChangeIconRandom(0);
        Assert.Contains(a.imgIcon.sprite, m.sprIcons);
        // 3 - 3 = 0, so clone k0 gets its normal sprite.
        col.OnChangeRealIcon(3);
        Assert.Equal(m.sprIcons[k0.iconIndex], k0.imgIcon.sprite);
        // Setting the real icon also swaps the item's animator for the one belonging to id 6.
        col.OnChangeRealIcon(2);
        Assert.Equal(6, col.items[2].iconIndex);
        Assert.Equal(m.itemAnimators[6], col.items[2].anim.runtimeAnimatorController);
        col.OnChangeRealIcon(-1);
        Assert.Equal(new[] { 4, 5, 6 }, col.items.Select(i => i.iconIndex));
        Assert.All(col.items.Concat(col.itemClones), i => Assert.Equal(m.sprIcons[i.iconIndex], i.imgIcon.sprite));
        col.OnChangeBlurIconRandom(-1);
        Assert.All(col.items.Concat(col.itemClones), i => Assert.Contains(i.imgIcon.sprite, m.sprIconBlurs));
    }

    [Fact]
    public void Line25TurnsEachColumnHoldingAWildWildButKeepsBonusFreeAndJackpot()
    {
        Build(SLOT_25_LINE);

        // Column 1 holds Bonus, Wild, 0 and column 2 holds Free, Jackpot, Wild; column 0 has no
        // wild.
        Spin(() => m.StartMachine(Reels(0, 1, 2, Bonus, Wild, 0, Free, Jackpot, Wild)));

        // Only columns holding a wild show their marker, and the wild event fires once per spin,
        // not once per column.
        Assert.Equal(new[] { false, true, true }, m.gWillCards.Select(g => g.activeSelf));
        Assert.Equal(1, wildEvents);
        // In column 1 the 0 turns Wild while Bonus stays; column 2 keeps Free and Jackpot.
        Assert.Equal(new[] { 0, Bonus, Free, 1, Wild, Jackpot, 2, Wild, Wild }, Board());
        // The markers are hidden again within 0.85 s.
        EngineHost.Run(0.85f);
        Assert.All(m.gWillCards, g => Assert.False(g.activeSelf));

        Spin(() => m.StartMachine(Reels(0, 1, 2, 0, 1, 2, 0, 1, 2)));
        // A spin with no wild raises no further event.
        Assert.Equal(1, wildEvents);
    }

    [Fact]
    public void StickWildShowsFreeWildsInFreeSpinsWithFreeSkeletons()
    {
        Build(SLOT_25_LINE_STICK_WILD);
        // A free-spin marker left on from before is cleared by a normal spin.
        m.gFreeWillCards[0].SetActive(true);

        Spin(() => m.StartMachine(Reels(0, 1, 2, Wild, Bonus, 0, 1, 1, 1)));
        Assert.False(m.gFreeWillCards[0].activeSelf);
        // As in the 25-line form, the 0 in column 1 turns Wild and Bonus stays.
        Assert.Equal(new[] { Wild, Bonus, Wild }, m.columns[1].items.Select(i => i.iconIndex));
        Assert.Equal(1, wildEvents);

        // Every item switches to the free-spin skeleton for its icon id.
        m.ReadyFreeSpin();
        Assert.All(m.columns.SelectMany(c => c.items), i => Assert.Equal(m.itemFreeSkeletons[i.iconIndex], i.skeleton.skeletonDataAsset));
        // Free-spin wilds land at board index 4 (column 1, row 1) and then at index 0. Both
        // markers stay lit together, so they stick across spins.
        Spin(() => m.StartMachine(Reels(0, 1, 2, 1, Wild, 1, 1, 1, 1)));
        Spin(() => m.StartMachine(Reels(Wild, 1, 2, 1, 1, 1, 1, 1, 1)));

        Assert.Equal(new[] { 0, 4 }, Enumerable.Range(0, 9).Where(i => m.gFreeWillCards[i].activeSelf));
        // Free spins raise no wild event and turn no column wild: index 3, which is column 0 row
        // 1, keeps id 1.
        Assert.Equal(1, wildEvents);
        Assert.Equal(1, m.GetItemByIndex(3).iconIndex);
        Assert.Equal(m.itemFreeSkeletons[Wild], m.GetItemByIndex(0).skeleton.skeletonDataAsset);
    }

    XOSlotMachineLineWin Line(int id) => m.lineWins.First(l => l.id == id);

    [Fact]
    public void LinesAreSelectedFromTheMachineAndTheirMarkers()
    {
        Build(SLOT_20_LINE);
        m.allowSelectLineInMachine = true;
        var chosen = new List<int> { 2 };

        m.InitLineSelected(chosen);
        Assert.Equal(new[] { 0f, 1f, 0f }, m.lineWins.Select(l => l.imgBack.color.a));
        Line(1).OnPointerClick(null);
        m.SelectLine(2);
        Assert.Equal(new[] { 1 }, chosen);
        Assert.Equal(new[] { true, false, false }, m.lineWins.Select(l => l.isSelected));
        m.SelectLine(Line(1));
        Assert.Empty(chosen);
        Assert.Equal(4, lineEvents);

        // While the trigger is disabled, clicks and hovers on a line do nothing.
        m.DisableLineWinTrigger();
        Line(3).OnPointerClick(null);
        Line(3).OnPointerEnter();
        Assert.False(Line(3).isSelected || Line(3).gLine.activeSelf);
        m.EnableLineWinTrigger();
        // Hover shows the line and colors its number with cSelect; exit restores cNormal.
        Line(3).OnPointerEnter();
        Assert.True(Line(3).gLine.activeSelf);
        Assert.Equal(Color.yellow, Line(3).txtNum.color);
        Line(3).OnPointerExit();
        Assert.False(Line(3).gLine.activeSelf);
        Assert.Equal(Color.white, Line(3).txtNum.color);
    }

    [Fact]
    public void WithoutSelectionInTheMachineOnlyTheListChanges()
    {
        Build(SLOT_20_LINE);

        // Without allowSelectLineInMachine, the list ends as just 3 and no line marker shows as
        // selected.
        m.InitLineSelected(null);
        Line(1).OnPointerClick(null);
        m.SelectLine(Line(2));
        m.SelectLine(3);

        Assert.Equal(new[] { 3 }, m.idLineSelecteds);
        Assert.All(m.lineWins, l => Assert.False(l.isSelected));
        Assert.Equal(2, lineEvents);
    }

    [Fact]
    public void WinningLinesAndItemsAreShownAndHidden()
    {
        Build(SLOT_20_LINE);
        // Item 0 holds id 0, item 1 holds Wild and item 2 holds id 1.
        Spin(() => m.StartMachineLeftToRight(new List<int> { 0, Wild, 1, 2, 0, 1, 2, 0, 1 }));
        XOSlotMachineItem skelWin = m.GetItemByIndex(0), animWin = m.GetItemByIndex(1), lose = m.GetItemByIndex(2);

        m.ShowLineAndItemWin(new List<int> { 1 }, new List<int> { 0, 1 });
        EngineHost.Run(2f);
        Assert.Equal(new[] { true, false, false }, m.lineWins.Select(l => l.gLine.activeSelf));
        Assert.True(skelWin.skeleton.enabled && !skelWin.imgIcon.enabled);
        Assert.Equal("win", skelWin.skeleton.AnimationState.GetCurrent(0).Animation.Name);
        Assert.True(animWin.anim.enabled && animWin.anim.GetCurrentAnimatorStateInfo(0).IsName("win"));
        Assert.Equal(lose.cLose, lose.imgIcon.color);

        // With a list, only the listed items revert. With no list, every item reverts and the lose
        // tint goes back to white.
        m.HideItemWin(new List<int> { 0 });
        Assert.True(!skelWin.skeleton.enabled && skelWin.imgIcon.enabled && animWin.anim.enabled);
        m.HideItemWin();
        Assert.False(animWin.anim.enabled);
        Assert.Equal(Color.white, lose.imgIcon.color);

        m.HideLineWin();
        Assert.False(Line(1).gLine.activeSelf);
        m.ShowLineSelected(new List<int> { 2, 3 }, 1f);
        Assert.Equal(new[] { false, true, true }, m.lineWins.Select(l => l.gLine.activeSelf));
        EngineHost.Run(1.1f);
        Assert.All(m.lineWins, l => Assert.False(l.gLine.activeSelf));
    }

    [Fact]
    public void SlowDownTweensTheColumnSpeedByItsRate()
    {
        Build(SLOT_20_LINE);
        Animator anim = m.columns[0].anim;
        anim.speed = 2f;

        // Speed moves from 2 toward 2 × 0.5 = 1 over 1 second. At half time it lies between 1.2
        // and 1.8, and by 1.1 s it is 1.
        m.columns[0].OnSetAnimationSlowDown("{\"rate\":0.5,\"time\":1}");
        EngineHost.Run(0.5f);
        Assert.InRange(anim.speed, 1.2f, 1.8f);
        EngineHost.Run(0.6f);
        Assert.Equal(1f, anim.speed, 3);
    }

    [Fact]
    public void ClearUIStopsTheSpinAndResetsTheBoard()
    {
        Build(SLOT_20_LINE);
        m.SetSpeed(2f);
        m.StartMachineLeftToRight(Nine);
        EngineHost.RunUntil(() => Spinning(0), 1f);
        // A win display, disabled triggers and blur icons on two columns are set up mid-spin for
        // ClearUI to undo.
        m.ShowLineAndItemWin(new List<int> { 1 }, new List<int> { 4 });
        m.DisableLineWinTrigger();
        m.columns[0].items[0].SetIcon(m.sprIconBlurs[0]);
        m.columns[1].items[0].SetIcon(m.sprIconBlurs[0]);

        m.ClearUI();
        EngineHost.Run(1f);

        Assert.False(m.isRunning);
        Assert.Equal(1f, m.speed);
        Assert.All(m.columns, c => Assert.True(c.anim.GetCurrentAnimatorStateInfo(0).IsName("Idle")));
        Assert.All(m.lineWins, l => Assert.False(l.gLine.activeSelf || l.disableTrigger));
        Assert.False(m.GetItemByIndex(4).anim.enabled);
        // Column 0 keeps the blur sprite set on it, while column 1's cell is given a normal sprite
        // again.
        Assert.Equal(m.sprIconBlurs[0], m.columns[0].items[0].imgIcon.sprite);
        Assert.Contains(m.columns[1].items[0].imgIcon.sprite, m.sprIcons);
    }
}
