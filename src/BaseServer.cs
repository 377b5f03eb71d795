/*
 * Joins or starts a session through the legacy master server. Start requests hosts of type
 * "SGTest", and when the list arrives, OnMasterServerEvent hands off to OnHostListReceived. That
 * method connects to the first host, or with none starts a local server, which OnServerInitialized
 * then registers. Static flags expose hosting and connection state, and OnApplicationQuit uses
 * connected to tear down.
 */
using UnityEngine;

[System.Serializable]
public class Boundary
{
	public Vector2 min = Vector2.zero;
	public Vector2 max = Vector2.zero;
}

[System.Serializable]
public class BaseServer : MonoBehaviour
{
	[System.NonSerialized]
	public static bool Hosting = false;
	
	[System.NonSerialized]
	public static bool connected = false;
	
	[System.NonSerialized]
	public static bool HostListReceived = false;
	
	public virtual void Start()
	{
		MasterServer.RequestHostList("SGTest");
	}  
	
	public virtual void Update()
	{
	        
	}    
	
	public virtual void OnServerInitialized()
	{
		connected = true;
		Log.LogMessage("Server Initialised.");
		Log.LogMessage("Registering server!");
		MasterServer.RegisterHost("SGTest", "SG Test server", "Test!");
	}

	public virtual void OnApplicationQuit()
	{
		if (connected)
		{
			// Only the side that registered as a server unregisters from the master server; a
			// client just disconnects.
			if (Network.isServer)
				MasterServer.UnregisterHost();
			
			Network.Disconnect();
		}
	}
	
	public virtual void OnHostListReceived()
	{
		Log.LogMessage("Host list received.");
		if (MasterServer.PollHostList().Length > 0)
		{
			var hosts = MasterServer.PollHostList();
			for (var i = 0; i < hosts.Length; i++)
			   Log.LogMessage("Game name: " + hosts[i].gameName);

			MasterServer.ClearHostList();
			Network.Connect(hosts[0], "");
		}
		
		else 
		{
			Log.LogMessage("We're a server- No hosts returned!");
			// NAT punchthrough is requested only when this machine has no public address.
			var useNat = !Network.HavePublicAddress();
			Network.InitializeServer(32, 25002, useNat);
			Hosting = true;
		}
	}
	
	public virtual void OnMasterServerEvent(MasterServerEvent msEvent)
	{
		Log.LogMessage("Server event:" + msEvent);
		if (msEvent == MasterServerEvent.HostListReceived)
		{
			HostListReceived = true;
			OnHostListReceived();
		}
	}
	
	public virtual void OnConnectedToServer()
	{
		connected = true;
		Log.LogMessage("Connected to server!");
	}
}
