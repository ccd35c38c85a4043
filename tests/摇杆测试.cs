/*
 * Builds a bare joystick in a fresh scene, feeds it pointer events by hand, and checks the
 * eight-way direction it reports, how far its knob travels and when two presses count as a double
 * tap. Parallel test runs are off because every test resets the shared static Engine.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The touch joystick (stick.cs): eight directions, the radius, release and the double tap.</summary>
public class 摇杆测试
{
    /// <summary>
    /// The knob is assigned as content, and its anchoredPosition is what the tests read as the
    /// stick's travel.
    /// </summary>
    static stick 新摇杆()
    {
        Engine.Reset();
        Engine.RegisterScene("测试", () => { });
        Engine.LoadSceneNow("测试");
        var canvas = new GameObject("Canvas", typeof(RectTransform));
        canvas.AddComponent<Canvas>();
        var go = new GameObject("虚拟摇杆", typeof(RectTransform));
        go.transform.SetParent(canvas.transform, false);
        var knob = new GameObject("摇杆", typeof(RectTransform));
        knob.transform.SetParent(go.transform, false);
        var s = go.AddComponent<stick>();
        s.content = (RectTransform)knob.transform;
        Engine.Step();
        return s;
    }

    /// <summary>
    /// Replays a full press-and-drag at one point, in the order an event system delivers it.
    /// </summary>
    static void 拖到(stick s, float x, float y)
    {
        var e = new PointerEventData(new Vector2(x, y));
        s.OnPointerDown(e);
        s.OnInitializePotentialDrag(e);
        s.OnBeginDrag(e);
        s.OnDrag(e);
    }

    [Fact]
    public void 拖动按八个方向取向_摇杆不出半径_松开回中()
    {
        var s = 新摇杆();
        拖到(s, 100, 0);
        Assert.Equal(new Vector2(1, 0), s.摇杆方向);
        // (100, 0) lies past the radius, so the knob stops 55 units out along the drag.
        Assert.Equal(55f, s.content.anchoredPosition.magnitude, 3);
        拖到(s, -50, 50);
        Assert.Equal(new Vector2(-1, 1), s.摇杆方向);
        // The small x of 10 is dropped, so the stick reads straight down.
        拖到(s, 10, -80);
        Assert.Equal(new Vector2(0, -1), s.摇杆方向);
        s.OnEndDrag(new PointerEventData(Vector2.zero));
        s.OnPointerUp(new PointerEventData(Vector2.zero));
        Assert.Equal(Vector2.zero, s.摇杆方向);
        Assert.Equal(Vector2.zero, s.content.anchoredPosition);
    }

    [Theory]
    [InlineData(2, false)]   // too quick: under five frames
    [InlineData(6, true)]
    [InlineData(12, false)]  // the 0.15 s window has closed
    public void 双击只在五帧之后且窗口之内算数(int 间隔帧, bool 双击)
    {
        var s = 新摇杆();
        s.OnPointerDown(new PointerEventData(Vector2.zero));
        for (int i = 0; i < 间隔帧; i++) Engine.Step();
        s.OnPointerDown(new PointerEventData(Vector2.zero));
        Assert.Equal(双击, s.是否双击摇杆);
    }
}
