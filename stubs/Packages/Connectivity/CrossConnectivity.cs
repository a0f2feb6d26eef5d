// Stand-in of Plugin.Connectivity (Xam.Plugin.Connectivity): IsConnected from this machine's network interfaces.
using System;
using System.Net.NetworkInformation;

namespace Plugin.Connectivity.Abstractions
{
    public interface IConnectivity
    {
        bool IsConnected { get; }
    }
}

namespace Plugin.Connectivity
{
    using Plugin.Connectivity.Abstractions;

    public static class CrossConnectivity
    {
        private static readonly Lazy<IConnectivity> Implementation = new Lazy<IConnectivity>(() => new ConnectivityImplementation());

        public static bool IsSupported => true;

        public static IConnectivity Current => Implementation.Value;
    }

    internal class ConnectivityImplementation : IConnectivity
    {
        /// <summary>
        /// True while a network interface other than loopback or tunnel is up.
        /// </summary>
        public bool IsConnected => NetworkInterface.GetIsNetworkAvailable();
    }
}
