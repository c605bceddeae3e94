/*
 * Exercises the game's Unity components on a simulated engine host whose clock only advances when
 * a test calls EngineHost.Run, RunUntil or Frame, so tweens, coroutines and timed callbacks are
 * checked at exact elapsed times. Each test builds its own objects with the helpers here. Obj
 * makes an inactive GameObject to be wired before activation, and New adds a component to a fresh
 * object. CardScene registers a card prefab and sprites on a CardPooling and draws one card from
 * it. Sprite names s0, s1 and so on let assertions tell which sprite an image shows.
 */
using System.Collections.Generic;
using System.Linq;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EngineTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so this reset runs before each one and no clock
    /// time or static instance carries over.
    /// </summary>
    public EngineTests() { EngineHost.Reset(); }

    // An inactive object, filled as a scene or prefab would be, then activated (or kept as a prefab).
    static GameObject Obj(Transform parent = null)
    {
        var go = new GameObject();
        // Deactivating first lets callers fill fields and add components before any enable
        // callback sees them; SetParent with false keeps the default local transform.
        go.SetActive(false);
        go.transform.SetParent(parent, false);
        return go;
    }

    static T New<T>() where T : Component { return new GameObject().AddComponent<T>(); }
    /// <summary>
    /// Turns inline arguments into a List for fields typed as lists.
    /// </summary>
    static List<T> L<T>(params T[] a) { return a.ToList(); }
    /// <summary>
    /// Produces sprites named s0 to s(n-1); for example, Sprites(53) gives s0 through s52.
    /// </summary>
    static List<Sprite> Sprites(int n) { return Enumerable.Range(0, n).Select(i => new Sprite { name = "s" + i }).ToList(); }

    /// <summary>
    /// Wires an inactive prefab with its image, button, event and rect references, registers it
    /// with 53 sprites on a new CardPooling, and takes one card under table through the static
    /// Instance.
    /// </summary>
    static CardItem CardScene(out Transform table)
    {
        GameObject prefab = Obj();
        CardItem card = prefab.AddComponent<CardItem>();
        card.imgCard = prefab.AddComponent<Image>();
        card.btCard = prefab.AddComponent<Button>();
        card.cardEvent = prefab.AddComponent<CardItemEvent>();
        card.rect = prefab.GetComponent<RectTransform>();
        // The tests see index 0 (60x80) on a card initialised with false and index 1 (90x120) on
        // one initialised with true.
        card.size = L(new Vector2(60, 80), new Vector2(90, 120));
        CardPooling pool = New<CardPooling>();
        // With 53 sprites, s52 is what the cards below show face down, and s7 is the face chosen
        // next.
        pool.sprCards = Sprites(53);
        pool.cardPrefab = card;
        table = new GameObject().transform;
        CardItem c = CardPooling.Instance.GetCard(table);
        // idSprite selects the face; every face-up check below expects s7.
        c.idSprite = 7;
        return c;
    }

    static string Spr(CardItem c) { return c.imgCard.sprite.name; }

    [Fact]
    public void CardIsDealtFlippedAndPooled()
    {
        CardItem c = CardScene(out Transform table);
        // Init activates the card, links its event component back to it and shows the face at
        // once.
        c.Init(3, true);
        Assert.True(c.gameObject.activeSelf && c.cardEvent.card == c);
        Assert.Equal("s7", Spr(c));
        // SetupDealCard turns the card face down before the deal.
        c.SetupDealCard();
        Assert.Equal("s52", Spr(c));
        // Starting from x = 100, a 0.5 s deal heads for the origin, so at 0.25 s x must lie
        // strictly between the ends.
        c.rect.localPosition = new Vector3(100, 0, 0);
        c.DealCard(0.5f);
        EngineHost.Run(0.25f);
        Assert.InRange(c.rect.localPosition.x, -20f, 99f);
        // At 0.6 s in total the move is over at zero with the large size, but the flip is still
        // running.
        EngineHost.Run(0.35f);
        Assert.Equal(Vector3.zero, c.rect.localPosition);
        Assert.Equal(new Vector2(90, 120), c.rect.sizeDelta);
        Assert.True(c.isFliped && c.IsAnim());
        // Another 0.5 s ends the flip, with the face back, the y rotation at 0 and no animation
        // left.
        EngineHost.Run(0.5f);
        Assert.Equal("s7", Spr(c));
        Assert.Equal(0f, c.transform.localEulerAngles.y);
        Assert.False(c.IsAnim());

        // HideCard deactivates the card and returns it to the pool, which hands the same instance
        // out again.
        c.HideCard();
        Assert.False(c.gameObject.activeSelf);
        Assert.Same(c, CardPooling.Instance.GetCard(table));
        // Reused with false, the dealt card keeps its back and the small size, and a click then
        // leaves it neither flipped nor chosen.
        c.Init(60, false);
        c.SetupDealCard();
        c.DealCard(0.3f);
        EngineHost.Run(1f);
        Assert.Equal("s52", Spr(c));
        Assert.Equal(new Vector2(60, 80), c.rect.sizeDelta);
        c.ButtonCardClickListener();
        Assert.False(c.isFliped || c.isChose);
    }

    [Fact]
    public void CardMovesSortsSuggestsAndFlips()
    {
        CardItem c = CardScene(out Transform table);
        c.Init(5, true);
        Transform a = new GameObject().transform, b = new GameObject().transform;
        a.position = new Vector3(10, 20);
        b.position = new Vector3(-30, 5);
        b.localScale = new Vector3(0.5f, 0.5f, 1);
        // Lands at the target plus the offset after 0.3 s: (10,20) + (40,0) = (50,20).
        c.Move(new Vector3(40, 0, 0), a);
        EngineHost.Run(0.3f);
        Assert.Equal(new Vector3(50, 20), c.transform.position);
        c.rect.sizeDelta = Vector2.one;
        // This overload ends at the third argument's position and leaves sizeDelta as it was.
        c.Move(b, true, a);
        EngineHost.Run(0.3f);
        Assert.Equal(a.position, c.transform.position);
        Assert.Equal(Vector2.one, c.rect.sizeDelta);
        // With false, the size switches to 60x80 at once, before any time passes.
        c.Move(Vector3.zero, false);
        Assert.Equal(new Vector2(60, 80), c.rect.sizeDelta);
        // The card sits under table while it moves, and only on arrival is it reparented to b,
        // taking b's position and the 0.5 local scale.
        c.MoveSortWithTop(b, table);
        Assert.Same(table, c.transform.parent);
        EngineHost.Run(0.3f);
        Assert.Same(b, c.transform.parent);
        Assert.Equal(b.position, c.transform.position);
        Assert.Equal(new Vector3(0.5f, 0.5f, 1), c.transform.localScale);
        // Moving back to a ends with a unit local scale.
        c.MoveSort(a);
        EngineHost.Run(0.3f);
        Assert.Equal(a.position, c.transform.position);
        Assert.Equal(Vector3.one, c.transform.localScale);

        // Over 0.2 s the suggestion raises the card to local y 35 and marks it chosen. Reset
        // brings it back to 0 and clears the choice, and a click chooses it again.
        c.SuggestCard();
        Assert.True(c.IsAnim());
        EngineHost.Run(0.2f);
        Assert.True(c.isChose && c.transform.localPosition.y == 35);
        c.Reset();
        EngineHost.Run(0.2f);
        Assert.False(c.isChose || c.transform.localPosition.y != 0);
        c.ButtonCardClickListener();
        Assert.True(c.isChose);

        // The back stays until FlipCard runs, and 0.25 s is enough to show the face again.
        c.SetupFlipCard(9);
        Assert.Equal("s52", Spr(c));
        c.FlipCard();
        EngineHost.Run(0.25f);
        Assert.Equal("s7", Spr(c));

        // The expected outcomes are white after id 9, red from a list that holds the idSortValue 4
        // just set, and blue after id 8.
        c.idSortValue = 4;
        c.SetColorById("#000000", 9);
        Assert.Equal(Color.white, c.imgCard.color);
        c.SetColorByConstandId("#FF0000", L(4));
        Assert.Equal(new Color(1, 0, 0), c.imgCard.color);
        c.SetColorById("#0000FF", 8);
        Assert.Equal(new Color(0, 0, 1), c.imgCard.color);
    }

    /// <summary>
    /// Card 9 is compared with card 5. On Type, the higher type 2 sorts first (-1). On Value, the
    /// higher value 2 sorts last (1), and with equal values the higher id 9 comes first (-1).
    /// </summary>
    [Theory]
    [InlineData(SortCard.TypeSord.Type, 2, 1, 0, 0, -1)]
    [InlineData(SortCard.TypeSord.Value, 0, 0, 2, 1, 1)]
    [InlineData(SortCard.TypeSord.Value, 0, 0, 1, 1, -1)]
    public void CardsCompareByKeyThenId(SortCard.TypeSord key, int type1, int type2, int value1, int value2, int expected)
    {
        // The cards stay inactive; CompareTo needs only the fields set below.
        var c1 = Obj().AddComponent<CardItem>();
        var c2 = Obj().AddComponent<CardItem>();
        c1.id = 9; c2.id = 5;
        c1.idSortType = type1; c2.idSortType = type2; c1.idSortValue = value1; c2.idSortValue = value2;
        Assert.Equal(expected, c1.CompareTo(c2, key));
    }

    [Fact]
    public void CardEventDragsWhileAllowedAndSwitchesRaycast()
    {
        CardItem c = CardScene(out _);
        c.Init(1, true);
        GameObject root = new GameObject();
        // Dragging reads the pointer through a UILayerController that has a UI camera.
        root.AddComponent<UILayerController>().uiCamera = root.AddComponent<Camera>();
        c.transform.position = new Vector3(0, 0, 5);
        Input.mousePosition = new Vector3(30, 40, 0);
        // While allowMove is false, a drag leaves the card in place.
        c.cardEvent.OnDrag(null);
        Assert.Equal(new Vector3(0, 0, 5), c.transform.position);
        c.cardEvent.allowMove = true;
        // Pointer down turns off raycasting on the image. The drag then puts the card at the mouse
        // x,y (30,40) and keeps its own z of 5.
        c.cardEvent.OnPointerDown(null);
        Assert.False(c.imgCard.raycastTarget);
        c.cardEvent.OnDrag(null);
        Assert.Equal(new Vector3(30, 40, 5), c.transform.position);
        // Pointer up restores raycasting and clears allowMove, so every drag has to be enabled
        // again.
        c.cardEvent.OnPointerUp(null);
        Assert.True(c.imgCard.raycastTarget && !c.cardEvent.allowMove);
    }

    [Fact]
    public void ChipShowsItsSprite()
    {
        // ChipItem takes its icon from SpriteController's sprChips by index, so InitChip(2) shows
        // s2.
        New<SpriteController>().sprChips = Sprites(4);
        ChipItem chip = New<ChipItem>();
        chip.imgIcon = chip.gameObject.AddComponent<Image>();
        chip.InitChip(2);
        Assert.Equal("s2", chip.imgIcon.sprite.name);
    }

    [Fact]
    public void CounterRunsToTheNewNumber()
    {
        GameObject go = Obj();
        XOTextIncrease inc = go.AddComponent<XOTextIncrease>();
        inc.txtNum = go.AddComponent<Text>();
        XOHuCommon hu = go.AddComponent<XOHuCommon>();
        hu.uiIncrease = inc;
        // A child object that UpdateHu switches on and StopHu switches off.
        hu.effect = Obj(go.transform);
        go.SetActive(true);
        int done = 0;
        // Counting completions shows that StopHu and ClearHu never raise OnRunComplete again.
        inc.OnRunComplete += () => done++;
        // Counting from 0 to 5000 takes longer than 0.5 s. Midway the value lies strictly between
        // and the text shows it through Common.ConvertStringMoney. Within 3 s it reaches 5000,
        // shown as 5.000.
        hu.UpdateHu(5000);
        Assert.True(hu.effect.activeSelf);
        EngineHost.Run(0.5f);
        Assert.InRange(inc.numCurrent, 1, 4999);
        Assert.Equal(Common.ConvertStringMoney(inc.numCurrent), inc.txtNum.text);
        Assert.True(EngineHost.RunUntil(() => done == 1, 3f));
        Assert.Equal("5.000", inc.txtNum.text);
        // Counting down toward 4990 reaches 4996 after 0.05 s.
        inc.AddNewNum(4990);
        EngineHost.Run(0.05f);
        Assert.Equal(4996, inc.numCurrent);
        // StopHu hides the effect and writes the target 4.990 straight into the text, while
        // numCurrent stays at 4996 and stops changing.
        hu.StopHu();
        Assert.False(hu.effect.activeSelf || inc.txtNum.text != "4.990");
        EngineHost.Run(0.5f);
        Assert.Equal(4996, inc.numCurrent);
        // ClearHu sets the text to 0 without firing the completion event.
        hu.ClearHu();
        Assert.True(inc.txtNum.text == "0" && done == 1);
    }

    static SkeletonGraphic Skeleton(GameObject go) { return go.AddComponent<SkeletonGraphic>(); }
    /// <summary>
    /// Name of the animation currently on track 0.
    /// </summary>
    static string Current(SkeletonGraphic s) { return s.AnimationState.GetCurrent(0).Animation.Name; }

    [Fact]
    public void SkeletonSequencesPlayStepByStep()
    {
        GameObject go = Obj();
        XOSkeletonController ctl = go.AddComponent<XOSkeletonController>();
        ctl.skeleton = Skeleton(go);
        ctl.startAnim = "idle";
        // Each entry is a named sequence: strAnims play in order, loops[i] says whether step i
        // loops, and timeNexts[i] is how long it plays before the next step.
        ctl.datas = new List<VKSkeletonData> {
            new VKSkeletonData { name = "idle", strAnims = L("idle"), loops = L(true), timeNexts = L(0f) },
            new VKSkeletonData { name = "win", strAnims = L("a", "b"), loops = L(false, true), timeNexts = L(0.5f, 0f) } };
        // Activation plays startAnim.
        go.SetActive(true);
        Assert.Equal("idle", Current(ctl.skeleton));
        // win starts with a, and after a's 0.5 s it moves on to b.
        ctl.PlayAnim("win");
        Assert.Equal("a", Current(ctl.skeleton));
        EngineHost.Run(0.55f);
        Assert.Equal("b", Current(ctl.skeleton));
        // Asking for win again and then for an unknown name still leaves b on the track.
        ctl.PlayAnim("win");
        ctl.PlayAnim("none");
        Assert.Equal("b", Current(ctl.skeleton));
        // Re-enabling replays startAnim, now win, from its first step.
        ctl.startAnim = "win";
        go.SetActive(false);
        go.SetActive(true);
        Assert.Equal("a", Current(ctl.skeleton));

        GameObject go2 = Obj();
        // Two 0.2 s steps with isLoopAll wrap from y back to x. Once deactivated, 0.5 s passes
        // without any further step.
        XOSkeletonPlayNext next = go2.AddComponent<XOSkeletonPlayNext>();
        next.skeleton = Skeleton(go2);
        next.strAnims = L("x", "y");
        next.loops = L(false, false);
        next.timeNexts = L(0.2f, 0.2f);
        next.isLoopAll = true;
        go2.SetActive(true);
        Assert.Equal("x", Current(next.skeleton));
        EngineHost.Run(0.25f);
        Assert.Equal("y", Current(next.skeleton));
        EngineHost.Run(0.2f);
        Assert.Equal("x", Current(next.skeleton));
        go2.SetActive(false);
        EngineHost.Run(0.5f);
        Assert.Equal("x", Current(next.skeleton));

        GameObject go3 = Obj();
        // Re-enabling restarts the skeleton's startingAnimation and replaces the other animation
        // set in between.
        XOSkeletonReload reload = go3.AddComponent<XOSkeletonReload>();
        reload.skeleton = Skeleton(go3);
        reload.skeleton.startingAnimation = "start";
        go3.SetActive(true);
        reload.skeleton.AnimationState.SetAnimation(0, "other", false);
        go3.SetActive(false);
        go3.SetActive(true);
        Assert.Equal("start", Current(reload.skeleton));
    }

    [Fact]
    public void AudioPlaysOnAPooledItemThatGivesItselfBack()
    {
        GameObject prefab = Obj();
        // The pooled prefab carries the XOObjectPool in-use flag and an AudioItem bound to its
        // source.
        prefab.AddComponent<XOObjectPool>();
        prefab.AddComponent<AudioItem>().mAudio = prefab.AddComponent<AudioSource>();
        AudioController audio = New<AudioController>();
        audio.poolAudio = New<XOObjectPoolManager>();
        audio.poolAudio.prefab = prefab;
        // The pool manager creates the first item under itself. A 1 s clip keeps it in use at 0.9
        // s, and by 1.05 s it is released and inactive.
        AudioController.Instance.PlayAudio(new AudioClip(1f));
        XOObjectPool item = audio.poolAudio.GetComponentInChildren<XOObjectPool>();
        Assert.True(item.isUsing && item.GetComponent<AudioSource>().isPlaying);
        EngineHost.Run(0.9f);
        Assert.True(item.isUsing);
        EngineHost.Run(0.15f);
        Assert.False(item.isUsing || item.gameObject.activeSelf);
        // The second clip reuses the released item, so the pool still holds a single one.
        AudioController.Instance.PlayAudio(new AudioClip(1f));
        Assert.Single(audio.poolAudio.GetComponentsInChildren<XOObjectPool>(true));
        Assert.True(item.isUsing);
    }

    [Fact]
    public void SmallComponentsDoTheirPart()
    {
        // Screen size is fixed first so that the spacing and scale checks below are repeatable.
        Screen.width = 2200; Screen.height = 1000;
        New<FPSDisplay>();
        EngineHost.Run(2f);
        // At the host's frame rate, the single GUI label after 2 s reads 16.7 ms, which is 1000 /
        // 60.
        Assert.Equal("16.7 ms (60 fps)", GUI.labels.Single());

        GameObject t = Obj();
        t.AddComponent<Text>();
        t.AddComponent<XOAutoTextLineSpacing>();
        t.SetActive(true);
        // The expected spacing is compared to five decimal places.
        Assert.Equal(1.0421333f, t.GetComponent<Text>().lineSpacing, 5);

        UIAddToHomeSceneStart home = New<UIAddToHomeSceneStart>();
        home.rectScreen = home.GetComponent<RectTransform>();
        home.rectScreen.sizeDelta = new Vector2(750, 1334);
        // One frame after adding it, a 750x1334 screen rect yields a local scale of 2.
        EngineHost.Frame();
        Assert.Equal(Vector3.one * 2, home.transform.localScale);

        UILayerChildOrder a = New<UILayerChildOrder>(), b = New<UILayerChildOrder>();
        Canvas cv = a.gameObject.AddComponent<Canvas>();
        var pr = b.gameObject.AddComponent<ParticleSystemRenderer>();
        a.addOrder = 2; b.addOrder = 3;
        // Each component adds its own addOrder to the base: 10 + 2 = 12 on the Canvas and 10 + 3 =
        // 13 on the particle renderer.
        a.ResetOrder(10); b.ResetOrder(10);
        Assert.True(cv.sortingOrder == 12 && pr.sortingOrder == 13);
    }

    /// <summary>
    /// Red per vertex shows where the end colour falls. Vertical puts 255 on the y = 100 corners,
    /// Horizontal puts it on the x = 200 corners, and offset 0.5 brings those corners down to 127.
    /// </summary>
    [Theory]
    [InlineData(Gradient.Type.Vertical, 0f, "0,255,255,0")]
    [InlineData(Gradient.Type.Horizontal, 0f, "0,0,255,255")]
    [InlineData(Gradient.Type.Vertical, 0.5f, "0,127,127,0")]
    public void GradientColoursTheMesh(Gradient.Type type, float offset, string reds)
    {
        Gradient g = New<Gradient>();
        g.GradientType = type;
        g.Offset = offset;
        var vh = new VertexHelper();
        // A 200x100 quad, with its corners added in this order and split into two triangles.
        foreach (var (x, y) in new[] { (0, 0), (0, 100), (200, 100), (200, 0) })
            vh.AddVert(new UIVertex { position = new Vector3(x, y) });
        vh.AddTriangle(0, 1, 2);
        vh.AddTriangle(2, 3, 0);
        g.ModifyMesh(vh);
        var v = new UIVertex();
        // PopulateUIVertex reads the vertices back in the order they were added.
        Assert.Equal(reds, string.Join(",", Enumerable.Range(0, 4).Select(i => { vh.PopulateUIVertex(ref v, i); return v.color.r; })));
    }

    /// <summary>
    /// Only style 1 has a configured entry. Style 0's entry is empty and style 2 is past the end,
    /// so in those cases the sprite and text stay unset and the object stays active.
    /// </summary>
    [Theory]
    [InlineData(0, false)]
    [InlineData(1, true)]
    [InlineData(2, false)]
    public void ChangeStyleAppliesOnlyAConfiguredStyle(int style, bool applied)
    {
        New<GameConfig>().gameStyle = style;
        GameObject go = Obj();
        UIChangeStyle ui = go.AddComponent<UIChangeStyle>();
        Image img = go.AddComponent<Image>();
        ui.images = L(img);
        ui.texts = L(go.AddComponent<Text>());
        ui.gameObjects = L(new GameObject(), new GameObject());
        ui.configs = L(new MSyleItem(), new MSyleItem { sprites = Sprites(1), strings = L("new") });
        go.SetActive(true);
        // One frame runs after activation before anything is checked.
        EngineHost.Frame();
        Assert.Equal(applied, img.sprite != null);
        Assert.Equal(applied ? "new" : "", ui.texts[0].text);
        Assert.Equal(!applied, ui.gameObjects[0].activeSelf);
    }

    static LoopScrollRect Scroll(GameObject cell, int count = 0)
    {
        // A vertical loop scroll with an empty content child; cells come from prefab, totalCount
        // of them.
        LoopScrollRect s = Obj().AddComponent<LoopVerticalScrollRect>();
        s.content = new GameObject().GetComponent<RectTransform>();
        s.content.SetParent(s.transform);
        s.prefab = cell;
        s.totalCount = count;
        return s;
    }

    static GameObject Cell<T>() where T : MonoBehaviour
    {
        GameObject go = Obj();
        // Reflection fills the public img field, so one helper serves all three cell types.
        typeof(T).GetField("img").SetValue(go.AddComponent<T>(), go.AddComponent<Image>());
        return go;
    }

    /// <summary>
    /// Sprite names of every image under content, in hierarchy order.
    /// </summary>
    static string[] Shown(LoopScrollRect s) { return s.content.GetComponentsInChildren<Image>().Select(i => i.sprite.name).ToArray(); }

    [Fact]
    public void CardPickerFillsListsAndChecksThePlay()
    {
        // TestManager supplies the sprites and the left and right lists that the cell buttons
        // fill.
        TestManager tm = New<TestManager>();
        tm.sprImage = Sprites(5);
        tm.leftScroll1 = Scroll(Cell<CarItemTest1>());
        tm.rightScroll1 = Scroll(Cell<CarItemTest2>());
        GameObject cell = Cell<CarItemTest>();
        CarItemTest item = cell.GetComponent<CarItemTest>();
        // Each cell gets two buttons named left and right, which Click finds by name, wired to the
        // item's two handlers.
        foreach (string side in new[] { "left", "right" })
        {
            var b = new GameObject(side);
            b.transform.SetParent(cell.transform, false);
            b.AddComponent<Button>().onClick.AddListener(side == "left" ? item.ButtonLeftClickListener : item.ButtonRightClickListener);
        }
        LoopScrollRect all = Scroll(cell, 5);
        // InitOnStart fills the main list on its first frame, giving five cells that show s0 to
        // s4.
        all.gameObject.AddComponent<InitOnStart>();
        foreach (var s in new[] { all, tm.leftScroll1, tm.rightScroll1 }) s.gameObject.SetActive(true);
        EngineHost.Frame();
        Assert.Equal(new[] { "s0", "s1", "s2", "s3", "s4" }, Shown(all));

        void Click(int i, string side) { all.content.GetChild(i).GetComponentsInChildren<Button>().First(b => b.name == side).OnPointerClick(null); }
        // Left on cell 3 puts s3 on the left list. Right on cell 4 puts s4 on the right list and
        // CheckDanh logs win. Right on cell 1 appends s1 and the verdict turns to lose.
        Click(3, "left");
        Assert.Equal(new[] { "s3" }, Shown(tm.leftScroll1));
        Click(4, "right");
        Assert.Equal(new[] { "s4" }, Shown(tm.rightScroll1));
        Assert.Equal("CheckDanh: win", Debug.logs.Last());
        Click(1, "right");
        Assert.Equal(new[] { "s4", "s1" }, Shown(tm.rightScroll1));
        Assert.Equal("CheckDanh: lose", Debug.logs.Last());
    }

    /// <summary>
    /// Nothing on top against one player card logs win, while top card 3 against player card 2 logs
    /// lose.
    /// </summary>
    [Theory]
    [InlineData(new int[0], new[] { 0 }, "win")]
    [InlineData(new[] { 3 }, new[] { 2 }, "lose")]
    public void CheckDanhNeedsAsManyCardsAndAHigherOne(int[] top, int[] player, string verdict)
    {
        TestManager tm = New<TestManager>();
        tm.listTop.AddRange(top);
        tm.listPlayer.AddRange(player);
        tm.CheckDanh();
        Assert.Equal("CheckDanh: " + verdict, Debug.logs.Last());
    }
}
