using System;
using UnityEngine;

/// <summary>
/// Builds a small scene of the game's scripts, steps it on the stand-in engine and prints what
/// they show.
/// </summary>
public class Program
{
    public static void Main()
    {
        new GameObject("SoundSystem");

        GameObject label = new GameObject("Label");
        exSpriteFont labelFont = label.AddComponent<exSpriteFont>();
        label.AddComponent<HudText3D_>();

        GameObject pause = new GameObject("PauseButton");
        pause.AddComponent<exSpriteFont>();
        pause.AddComponent<BoxCollider>();
        Button button = pause.AddComponent<Button>();
        button.ActionObject = label;
        button.Command = "OnSetString";
        button.SendData = "PAUSED";
        button.text = "PAUSE";
        pause.AddComponent<exSpriteButton>();
        pause.AddComponent<PauseButtonTrigger>();

        GameObject score = new GameObject("Score");
        exSpriteFont scoreFont = score.AddComponent<exSpriteFont>();
        score.AddComponent<TextFromPrefs>().PrefsName = "Score";
        PlayerPrefs.SetInt("Score", 1200);

        new GameObject("Server").AddComponent<BaseServer>();

        for (int i = 0; i < 5; i++)
            Engine.Step(0.02f);
        // PressKey holds Escape down for the next Step only, because Step clears the pressed keys
        // at its end, so the trigger sees it in one frame.
        Input.PressKey(KeyCode.Escape);
        for (int i = 0; i < 5; i++)
            Engine.Step(0.02f);

        Console.WriteLine("Label: " + labelFont.text);
        Console.WriteLine("Pause button size: " + button.GetSize().x + " x " + button.GetSize().y);
        Console.WriteLine("Score: " + scoreFont.text);
        Console.WriteLine("Hosting: " + BaseServer.Hosting);
        foreach (HostData host in MasterServer.PollHostList())
            Console.WriteLine("Lobby host: " + host.gameName);
    }
}
