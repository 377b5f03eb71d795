/*
 * Checks that Log writes messages and warnings to the console, with the context object's name in
 * parentheses.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class LogTests : Scene
{
    [Fact]
    public void MessagesWithContextReachConsole()
    {
        GameObject player = new GameObject("Player");
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Log.LogMessage("Spawned", player);
            Log.LogWarning("Low health", player);
        }
        finally
        {
            // Console.Out is restored even when a log call throws, so later tests do not write
            // into this buffer.
            Console.SetOut(console);
        }
        Assert.Equal("Spawned (Player)" + Environment.NewLine + "Warning: Low health (Player)" + Environment.NewLine, output.ToString());
    }
}
