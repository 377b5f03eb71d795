/*
 * Tests for the visual effect scripts: texture scrolling, value-driven bars, a hover button,
 * random explosions, dialogue pausing and a real-time timer. Each test builds its objects in an
 * empty scene, drives the engine with Engine.Step or SendMessage, and checks transforms, materials
 * or static state afterwards.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class EffectTests : Scene
{
    [Fact]
    public void ScrollersMoveSharedMaterialOffset()
    {
        GameObject scroller = new GameObject("Scroller");
        Material shared = scroller.AddComponent<Renderer>().sharedMaterial;
        // UVScroller and ScrollingTexture are exercised side by side: the first must move the
        // material shared with a second renderer, the second its own material.
        scroller.AddComponent<UVScroller>().scrollDirection = new Vector2(1.5f, 0.25f);
        Renderer sharing = new GameObject("Sharing").AddComponent<Renderer>();
        sharing.sharedMaterial = shared;
        GameObject scrolling = new GameObject("Scrolling");
        Material own = scrolling.AddComponent<Renderer>().sharedMaterial;
        scrolling.AddComponent<ScrollingTexture>().ySpeed = 0.25f;

        // One 3-second step, so each offset is rate times 3.
        Engine.Step(3);
        // The raw product 1.5 * 3 is 4.5, but 0.5 is expected, so the scroller keeps only the
        // fractional part of the offset.
        Assert.Equal(0.5f, sharing.sharedMaterial.mainTextureOffset.x, 4);
        Assert.Equal(0.75f, sharing.sharedMaterial.mainTextureOffset.y, 4);
        // Only ySpeed is set, so the x value of 1.5 comes from the component's default horizontal
        // rate. This offset is not wrapped.
        Assert.Equal(new Vector2(1.5f, 0.75f), own.mainTextureOffset);
        Assert.Equal(3000, own.renderQueue);
    }

    [Fact]
    public void BarsScaleTowardMappedValue()
    {
        CheckBar<ScaleBasedOnValue>();
        CheckBar<ScaleBasedOnValueUI>();
    }

    /// <summary>
    /// Both bar types expose the same fields without a shared type, so the bar is driven through
    /// dynamic.
    /// </summary>
    private static void CheckBar<T>() where T : MonoBehaviour, new()
    {
        Engine.Reset();
        GameObject go = new GameObject(typeof(T).Name);
        Renderer renderer = go.AddComponent<Renderer>();
        dynamic bar = go.AddComponent<T>();
        bar.renderObject = renderer;
        bar.MinValue = 10f;
        bar.MaxValue = 50f;
        bar.MaxScale = 2f;
        bar.Normalise = true;

        // With Normalise on, 30 in the range 10 to 50 maps to a target of (30 - 10) / 40 = 0.5.
        go.SendMessage("OnSetValue", 30f);
        Engine.Step(0.02f);
        // (0.9 + 0.05) * 2 = 1.9: after one short step the shown value has moved only part way
        // toward 0.5, and it is then multiplied by MaxScale 2.
        Assert.Equal((0.9f + 0.05f) * 2, go.transform.localScale.x, 4);
        Assert.Equal((0.9f + 0.05f) * 2, renderer.material.mainTextureScale.x, 4);
        go.SendMessage("OnSetValue", 50f);
        Assert.Equal(1f, (float)bar.targetValue);

        bar.Normalise = false;
        // The target is set while LimitToMax is off. The later assert still reads 25 (35 - 10), so
        // the limit is applied when the bar is drawn, not to the stored target.
        go.SendMessage("OnSetValue", 35f);
        bar.LimitToMax = true;
        bar.MaxValue = 2f;
        Engine.Step(0.02f);
        Assert.Equal(25f, (float)bar.targetValue);
        // After the same 0.02 s step the scale is exactly 4, MaxScale times the new MaxValue, so
        // the limit takes effect at once rather than easing in.
        Assert.Equal(4f, go.transform.localScale.x);

        bar.BlinkLowerThan = 5f;
        Engine.Step(0.02f);
        // During the blink the bar hides by shrinking its transform almost to zero, while the
        // texture scale keeps its value.
        Assert.Equal(0.00001f, go.transform.localScale.x);
        Assert.Equal(4f, renderer.material.mainTextureScale.x);
        Engine.Step(1);
        Assert.Equal(4f, go.transform.localScale.x);
    }

    [Fact]
    public void TouchButtonScalesWhileMouseIsOver()
    {
        GameObject go = new GameObject("Touch");
        // The inset covers screen x 10 to 110 and y 10 to 60.
        go.AddComponent<GUITexture>().pixelInset = new Rect(10, 10, 100, 50);
        go.AddComponent<TouchButton_Demo>().scale = 1.2f;

        Input.mousePosition = new Vector3(50, 30, 0);
        Engine.Step(0.02f);
        Assert.Equal(new Vector3(1.2f, 1.2f, 0), go.transform.localScale);
        Input.mousePosition = new Vector3(200, 30, 0);
        Engine.Step(0.02f);
        // Outside the inset the scale drops to zero, not back to one.
        Assert.Equal(Vector3.zero, go.transform.localScale);
    }

    [Fact]
    public void ExplodeAtClonesAnyPrefabAtPosition()
    {
        ExplosionManagerJS manager = new GameObject("Explosions").AddComponent<ExplosionManagerJS>();
        manager.ExplosionPrefabs = new[] { new GameObject("Small"), new GameObject("Big") };

        HashSet<string> names = new HashSet<string>();
        // The prefab is picked at random, so 40 calls are made in order to see both names.
        for (int i = 0; i < 40; i++)
        {
            GameObject boom = ExplosionManagerJS.ExplodeAt(new Vector3(1, 2, 3));
            Assert.Equal(new Vector3(1, 2, 3), boom.transform.position);
            names.Add(boom.name);
        }
        Assert.Equal(new HashSet<string> { "Small(Clone)", "Big(Clone)" }, names);
    }

    [Fact]
    public void PauseClonesPauseObjectOfLastWokenDialogueSystem()
    {
        DialogueSystem first = new GameObject("First").AddComponent<DialogueSystem>();
        first.PauseObject = new GameObject("Pause A");
        DialogueSystem second = new GameObject("Second").AddComponent<DialogueSystem>();
        second.PauseObject = new GameObject("Pause B");

        // The clones carry the PauseObject references set above. The second clone wakes last, so
        // its Pause B is the one the static Pause clones.
        Object.Instantiate(first.gameObject);
        Object.Instantiate(second.gameObject);
        DialogueSystem.Pause();
        Assert.NotNull(GameObject.Find("Pause B(Clone)"));
        Assert.Null(GameObject.Find("Pause A(Clone)"));
    }

    [Fact]
    public void TimerFollowsRealTime()
    {
        Timer timer = new GameObject("Timer").AddComponent<Timer>();
        Engine.Step(0.5f);
        Engine.Step(0.25f);
        Assert.Equal(0.75f, Timer.time);
        // deltaTime and fixedDelta both follow the last step only, while time sums the steps.
        Assert.Equal(0.25f, Timer.deltaTime);
        Assert.Equal(0.25f, Timer.fixedDelta);

        // 125.678 s gives 2 minutes and 5.67 s: the hundredths are cut off, not rounded up to .68.
        Assert.Equal("02:05.67", Timer.GetTimeString(125.678f));
        // Very small and very large times both give the placeholder string.
        Assert.Equal("--:--.--", Timer.GetTimeString(0.05f));
        Assert.Equal("--:--.--", Timer.GetTimeString(600000));

        IEnumerator wait = timer.WaitForRealSeconds(0.3f);
        Assert.True(wait.MoveNext());
        Engine.Step(0.25f);
        // Only 0.25 s of the 0.3 s has passed, so the wait is still running. The next 0.1 s ends
        // it.
        Assert.True(wait.MoveNext());
        Engine.Step(0.1f);
        Assert.False(wait.MoveNext());
    }
}
