/*
 * Tests the scripts that write to an exSpriteFont: one reads an int from PlayerPrefs each frame,
 * and two counters show values sent to them, optionally zero-padded, or a string that replaces the
 * number.
 */
using UnityEngine;
using Xunit;

public class TextTests : Scene
{
    [Fact]
    public void TextFromPrefsShowsStoredIntOrOne()
    {
        GameObject score = new GameObject("Score");
        exSpriteFont font = score.AddComponent<exSpriteFont>();
        score.AddComponent<TextFromPrefs>().PrefsName = "Score";

        Engine.Step(0.02f);
        // With no stored key the text shows 1.
        Assert.Equal("1", font.text);
        PlayerPrefs.SetInt("Score", 350);
        Engine.Step(0.02f);
        // The value is read again on each update, so a later SetInt shows up without any other
        // call.
        Assert.Equal("350", font.text);
    }

    [Fact]
    public void HudAndLivesCountersShowValuesAndStrings()
    {
        GameObject hud = new GameObject("Hud");
        exSpriteFont hudFont = hud.AddComponent<exSpriteFont>();
        HudText3D_ hudText = hud.AddComponent<HudText3D_>();
        GameObject lives = new GameObject("Lives");
        exSpriteFont livesFont = lives.AddComponent<exSpriteFont>();
        LivesCounter livesCounter = lives.AddComponent<LivesCounter>();

        foreach (GameObject go in new[] { hud, lives })
            go.SendMessage("OnSetValue", 42);
        Assert.Equal("42", hudFont.text);
        Assert.Equal("42", livesFont.text);

        hudText.format = true;
        livesCounter.format = true;
        foreach (GameObject go in new[] { hud, lives })
            go.SendMessage("OnSetValue", 42);
        // With format on, the value is padded to six digits.
        Assert.Equal("000042", hudFont.text);
        Assert.Equal("000042", livesFont.text);
        // The stored target keeps the raw number, not the padded text.
        Assert.Equal(42, hudText.targetValue);

        foreach (GameObject go in new[] { hud, lives })
            go.SendMessage("OnSetString", "GAME OVER");
        // A string message replaces the number text directly.
        Assert.Equal("GAME OVER", hudFont.text);
        Assert.Equal("GAME OVER", livesFont.text);
    }
}
