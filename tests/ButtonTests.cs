using UnityEngine;
using Xunit;

public class ButtonTests : Scene
{
    /// <summary>
    /// The font and collider are added before Button, so they already exist when AddComponent runs
    /// Button's Awake.
    /// </summary>
    private static Button MakeButton(string name, GameObject action, string command)
    {
        GameObject go = new GameObject(name);
        go.AddComponent<exSpriteFont>();
        go.AddComponent<BoxCollider>();
        Button button = go.AddComponent<Button>();
        button.ActionObject = action;
        button.Command = command;
        return button;
    }

    [Fact]
    public void ClickSendsCommandWithDataWhenSetAndStoresSelection()
    {
        GameObject label = new GameObject("Label");
        exSpriteFont font = label.AddComponent<exSpriteFont>();
        label.AddComponent<HudText3D_>();
        Receiver receiver = new GameObject("App").AddComponent<Receiver>();
        Button withData = MakeButton("Easy", label, "OnSetString");
        withData.SendData = "GO";
        withData.SelectionGroup = "mode";
        Button withoutData = MakeButton("Hard", null, "OnCommand");
        withoutData.SelectionGroup = "mode";
        Button fallback = MakeButton("Normal", null, "OnCommand");
        fallback.SelectionGroup = "mode";
        fallback.isDefault = true;
        Button ungrouped = MakeButton("Other", null, "OnCommand");
        ungrouped.isDefault = true;
        ungrouped.SelectionGroup = "";

        // Before any step, the default button of group "mode" already counts as selected, while a
        // default button with an empty group does not.
        Assert.True(fallback.isSelected());
        Assert.False(ungrouped.isSelected());
        Engine.Step(0.02f);
        // The two default buttons, Normal and Other, are the only ones that can have sent a
        // command by now, which accounts for the count of 2.
        Assert.Equal(2, receiver.commands);
        Assert.True(fallback.isSelected());

        // One click sends OnSetString with "GO" to the label's HudText3D_, which sets the font
        // text, and stores the button's name, "Easy", under the group key "mode".
        withData.Clicked();
        Assert.Equal("GO", font.text);
        Assert.Equal("Easy", PlayerPrefs.GetString("mode", ""));
        Assert.True(withData.isSelected());
        Assert.False(fallback.isSelected());

        // This button has no SendData and no ActionObject, yet its command still reaches the App
        // receiver, which raises the count to 3.
        withoutData.Clicked();
        Assert.Equal(3, receiver.commands);
        Assert.True(withoutData.isSelected());
        Assert.False(withData.isSelected());

        // The next scene's default button keeps the stored choice.
        Button reloaded = MakeButton("Normal", null, "OnCommand");
        reloaded.SelectionGroup = "mode";
        reloaded.isDefault = true;
        // The count stays at 3 because "Hard" is already stored for the group, so the new default
        // button neither sends its command nor replaces the stored choice.
        Engine.Step(0.02f);
        Assert.Equal(3, receiver.commands);
        Assert.Equal("Hard", PlayerPrefs.GetString("mode", ""));
    }

    [Fact]
    public void SecondClickWithinDebounceOrOnSingleTriggerDoesNothing()
    {
        Receiver receiver = new GameObject("App").AddComponent<Receiver>();
        Button button = MakeButton("Fire", receiver.gameObject, "OnCommand");
        Button single = MakeButton("Once", receiver.gameObject, "OnCommand");
        single.SingleTrigger = true;
        Engine.Step(0.1f);

        // The first click comes at t = 0.1, the second at 0.2 is ignored, and the third at 0.3
        // counts, so the debounce window is longer than 0.1 s and no longer than 0.2 s.
        button.Clicked();
        Engine.Step(0.1f);
        button.Clicked();
        Assert.Equal(1, receiver.commands);
        Engine.Step(0.1f);
        button.Clicked();
        Assert.Equal(2, receiver.commands);

        // A single-trigger button ignores its second click even 100 s later, so only one command
        // is added, for a total of 3.
        single.Clicked();
        Engine.Step(100);
        single.Clicked();
        Assert.Equal(3, receiver.commands);
    }

    [Fact]
    public void ClickSoundReachesSoundSystemAfterCommand()
    {
        Receiver sound = new GameObject("SoundSystem").AddComponent<Receiver>();
        Button button = MakeButton("Play", sound.gameObject, "OnCommand");
        Engine.Step(0.02f);

        // The command reaches the sound receiver at once, at t = 0.02, but the click sound is
        // still missing at t = 0.06 and arrives by t = 0.08.
        button.gameObject.SendMessage("OnMouseUpAsButton");
        Assert.Equal(1, sound.commands);
        Engine.Step(0.04f);
        Assert.Equal(0, sound.clicks);
        Engine.Step(0.02f);
        Assert.Equal(1, sound.clicks);
    }

    [Fact]
    public void SetTextChangesFontAndSize()
    {
        Button button = MakeButton("Play", null, "OnCommand");
        button.gameObject.AddComponent<exSpriteButton>();
        exSpriteFont font = button.GetComponent<exSpriteFont>();

        button.SetText("OK");
        Assert.Equal("OK", font.text);
        Vector3 small = button.GetSize();
        // The size is the font mesh plus 8 on each axis: "OK" gives 2 × 10 + 8 = 28 by 16 + 8 =
        // 24, and "CANCEL" gives 68 wide.
        Assert.Equal(2 * exSpriteFont.GlyphWidth + 8, small.x);
        Assert.Equal(exSpriteFont.GlyphHeight + 8, small.y);
        button.SetText("CANCEL");
        Assert.Equal(6 * exSpriteFont.GlyphWidth + 8, button.GetSize().x);
    }

    [Fact]
    public void SpriteButtonTintsByHoverAndSelection()
    {
        Button button = MakeButton("Play", null, "OnCommand");
        button.SelectionGroup = "menu";
        exSpriteButton sprite = button.gameObject.AddComponent<exSpriteButton>();
        exSpriteFont font = button.GetComponent<exSpriteFont>();

        // With the button neither selected nor hovered, the font takes the sprite's plain colours
        // and an outline alpha of 0.45.
        Engine.Step(0.02f);
        Assert.Equal(sprite.topColor, font.topColor);
        Assert.Equal(sprite.bottomColor, font.botColor);
        Assert.Equal(0.45f, font.outlineColor.a);

        // Only the pref is changed, and the next step already shows the selected colours, so
        // selection is read from PlayerPrefs every frame.
        PlayerPrefs.SetString("menu", "Play");
        Engine.Step(0.02f);
        Assert.Equal(sprite.topColorCurrentlySelected, font.topColor);

        button.gameObject.SendMessage("OnMouseEnter");
        Engine.Step(0.02f);
        // While the pointer hovers, the top colour pulses at 0.85 + 0.15 × sin(20t), which stays
        // between 0.7 and 1.0 of topColorSelected.
        Assert.Equal(sprite.topColorSelected * (0.85f + Mathf.Sin(Time.time * 20) * 0.15f), font.topColor);
        button.gameObject.SendMessage("OnMouseExit");
        Engine.Step(0.02f);
        Assert.Equal(sprite.bottomColorCurrentlySelected, font.botColor);

        // The collider follows the disable flag on each step.
        sprite.disable = true;
        Engine.Step(0.02f);
        Assert.False(button.GetComponent<Collider>().enabled);
        sprite.disable = false;
        Engine.Step(0.02f);
        Assert.True(button.GetComponent<Collider>().enabled);
    }

    [Fact]
    public void SpriteButtonSizesFrameAndColliderFromText()
    {
        Button plain = MakeButton("Plain", null, "OnCommand");
        plain.gameObject.AddComponent<exSpriteButton>();
        Button framed = MakeButton("Framed", null, "OnCommand");
        exSpriteButton sprite = framed.gameObject.AddComponent<exSpriteButton>();
        sprite.Background = new GameObject("Background");
        sprite.BackgroundLeftBorder = new GameObject("Left");
        sprite.BackgroundRightBorder = new GameObject("Right");
        sprite.BackgroundTopBorder = new GameObject("Top");
        sprite.BackgroundBottomBorder = new GameObject("Bottom");
        foreach (Button button in new[] { plain, framed })
        {
            button.GetComponent<exSpriteFont>().text = "PLAY";
            // Commit is needed because the mesh still has the zero width it got in Awake, when
            // AddComponent had turned the null text into "".
            button.GetComponent<exSpriteFont>().Commit();
        }

        Engine.Step(0.02f);
        // PLAY gives w = 40 and h = 16, so the plain collider is 40 × 16 and the framed one is 46
        // × 22. The background is scaled to 43 × 19, the side borders sit at x = ±21.5 with a
        // height of 20.5, Top sits at y = -9.5 and Bottom at +9.5, and the horizontal borders are
        // 44.5 wide.
        float w = 4 * exSpriteFont.GlyphWidth, h = exSpriteFont.GlyphHeight;
        Assert.Equal(new Vector3(w, h, 1.2f), plain.GetComponent<BoxCollider>().size);
        Assert.Equal(new Vector3(w + 6, h + 6, 1.2f), framed.GetComponent<BoxCollider>().size);
        Assert.Equal(new Vector3(w + 3, h + 3, 1), sprite.Background.transform.localScale);
        Assert.Equal(new Vector3(-w / 2 - 1.5f, 0, 0), sprite.BackgroundLeftBorder.transform.localPosition);
        Assert.Equal(new Vector3(w / 2 + 1.5f, 0, 0), sprite.BackgroundRightBorder.transform.localPosition);
        Assert.Equal(new Vector3(1.5f, h + 4.5f, 1), sprite.BackgroundRightBorder.transform.localScale);
        Assert.Equal(new Vector3(0, -h / 2 - 1.5f, 0), sprite.BackgroundTopBorder.transform.localPosition);
        Assert.Equal(new Vector3(0, h / 2 + 1.5f, 0), sprite.BackgroundBottomBorder.transform.localPosition);
        Assert.Equal(new Vector3(w + 4.5f, 1.5f, 1), sprite.BackgroundBottomBorder.transform.localScale);
    }

    [Fact]
    public void PauseTriggerClicksOnEscapeAndOnPause()
    {
        new GameObject("SoundSystem");
        Receiver receiver = new GameObject("App").AddComponent<Receiver>();
        Button button = MakeButton("Pause", receiver.gameObject, "OnCommand");
        button.gameObject.AddComponent<PauseButtonTrigger>();
        Engine.Step(0.02f);
        Assert.Equal(0, receiver.commands);

        // Escape is down for this one step only, so the button clicks once and the following step
        // adds nothing.
        Input.PressKey(KeyCode.Escape);
        Engine.Step(1);
        Assert.Equal(1, receiver.commands);
        Engine.Step(1);
        Assert.Equal(1, receiver.commands);

        // A pause value of false does nothing, while true clicks the button. At t ≈ 3 the last
        // click at t ≈ 1 lies well outside the debounce window.
        Engine.SendToAll("OnApplicationPause", false);
        Assert.Equal(1, receiver.commands);
        Engine.SendToAll("OnApplicationPause", true);
        Assert.Equal(2, receiver.commands);
    }
}
