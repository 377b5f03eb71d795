// Stand-in for the Unity engine's networking and its master server (the lobby), in this process:
// nothing is sent over the network. Hosts registered here are the lobby's list.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum MasterServerEvent
    {
        HostListReceived
    }

    public class HostData
    {
        public string gameType;
        public string gameName;
    }

    public static class MasterServer
    {
        private static readonly List<HostData> hosts = new List<HostData>();
        private static HostData registered;
        private static string polledType;

        public static void RegisterHost(string gameTypeName, string gameName, string comment)
        {
            UnregisterHost();
            registered = new HostData();
            registered.gameType = gameTypeName;
            registered.gameName = gameName;
            hosts.Add(registered);
        }

        public static void UnregisterHost()
        {
            hosts.Remove(registered);
            registered = null;
        }

        /// <summary>
        /// Makes the hosts of this type the polled list, then tells every live script.
        /// </summary>
        public static void RequestHostList(string gameTypeName)
        {
            polledType = gameTypeName;
            Engine.SendToAll("OnMasterServerEvent", MasterServerEvent.HostListReceived);
        }

        public static HostData[] PollHostList()
        {
            return hosts.FindAll(h => h.gameType == polledType).ToArray();
        }

        public static void ClearHostList()
        {
            polledType = null;
        }

        internal static void Clear()
        {
            hosts.Clear();
            registered = null;
            polledType = null;
        }
    }

    public static class Network
    {
        public static bool isServer { get; private set; }
        public static bool isClient { get; private set; }

        public static void InitializeServer(int connections, int listenPort, bool useNat)
        {
            isServer = true;
            Engine.SendToAll("OnServerInitialized");
        }

        public static void Connect(HostData hostData, string password)
        {
            isClient = true;
            Engine.SendToAll("OnConnectedToServer");
        }

        public static void Disconnect()
        {
            isServer = false;
            isClient = false;
        }

        /// <summary>
        /// True when one of this machine's network interfaces has a public IPv4 address.
        /// </summary>
        public static bool HavePublicAddress()
        {
            foreach (var nic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (var unicast in nic.GetIPProperties().UnicastAddresses)
                {
                    byte[] b = unicast.Address.GetAddressBytes();
                    if (b.Length == 4 && b[0] != 10 && b[0] != 127 && !(b[0] == 172 && b[1] >= 16 && b[1] < 32)
                        && !(b[0] == 192 && b[1] == 168) && !(b[0] == 169 && b[1] == 254))
                        return true;
                }
            }
            return false;
        }
    }
}
