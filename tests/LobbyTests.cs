/*
 * Tests the lobby start-up of BaseServer. With no host listed on the master server it hosts and
 * registers a game, and with one listed it joins as a client. OnApplicationQuit undoes either
 * case.
 */
using UnityEngine;
using Xunit;

public class LobbyTests : Scene
{
    /// <summary>
    /// BaseServer keeps these flags in static fields that Engine.Reset does not clear, so every
    /// test resets them.
    /// </summary>
    public LobbyTests()
    {
        BaseServer.Hosting = false;
        BaseServer.connected = false;
        BaseServer.HostListReceived = false;
    }

    [Fact]
    public void EmptyLobbyHostsAndQuitUnregisters()
    {
        new GameObject("Server").AddComponent<BaseServer>();
        Engine.Step(0.02f);
        Assert.True(BaseServer.HostListReceived);
        Assert.True(BaseServer.Hosting);
        Assert.True(Network.isServer);
        Assert.Equal("SG Test server", Assert.Single(MasterServer.PollHostList()).gameName);

        Engine.SendToAll("OnApplicationQuit");
        Assert.False(Network.isServer);
        Assert.Empty(MasterServer.PollHostList());
    }

    [Fact]
    public void ListedHostIsJoined()
    {
        // The listed host makes BaseServer join as a client instead of hosting.
        MasterServer.RegisterHost("SGTest", "Other game", "");
        new GameObject("Server").AddComponent<BaseServer>();
        Engine.Step(0.02f);
        Assert.False(BaseServer.Hosting);
        Assert.True(BaseServer.connected);
        Assert.True(Network.isClient);

        Engine.SendToAll("OnApplicationQuit");
        Assert.False(Network.isClient);
    }
}
