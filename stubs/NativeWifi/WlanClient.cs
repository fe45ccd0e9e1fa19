// Stand-in for the Windows Native Wi-Fi API wrapper (namespace NativeWifi), a device API that no
// registry serves and Linux lacks. Only the members WebSettingForm calls: when the environment
// variable WLAN_PROFILE is set, one connected interface whose connection and one available network
// (flagged Connected | HasProfile) carry that profile name; when it is unset, no interface.
using System;

namespace NativeWifi
{
    public static class Wlan
    {
        public enum WlanInterfaceState
        {
            Connected = 1
        }

        [Flags]
        public enum WlanAvailableNetworkFlags
        {
            Connected = 1,
            HasProfile = 2
        }

        /// <summary>The caller passes 0, no flag.</summary>
        public enum WlanGetAvailableNetworkFlags
        {
        }

        public struct WlanConnectionAttributes
        {
            public WlanInterfaceState isState;
            public string profileName;
        }

        public struct WlanAvailableNetwork
        {
            public string profileName;
            public WlanAvailableNetworkFlags flags;
        }
    }

    public class WlanClient
    {
        public class WlanInterface
        {
            private readonly string profileName;

            internal WlanInterface(string profileName)
            {
                this.profileName = profileName;
            }

            public Wlan.WlanInterfaceState InterfaceState
            {
                get { return Wlan.WlanInterfaceState.Connected; }
            }

            public Wlan.WlanConnectionAttributes CurrentConnection
            {
                get { return new Wlan.WlanConnectionAttributes { isState = Wlan.WlanInterfaceState.Connected, profileName = profileName }; }
            }

            public Wlan.WlanAvailableNetwork[] GetAvailableNetworkList(Wlan.WlanGetAvailableNetworkFlags flags)
            {
                return new[] { new Wlan.WlanAvailableNetwork { profileName = profileName, flags = Wlan.WlanAvailableNetworkFlags.Connected | Wlan.WlanAvailableNetworkFlags.HasProfile } };
            }
        }

        public WlanInterface[] Interfaces
        {
            get
            {
                string profileName = Environment.GetEnvironmentVariable("WLAN_PROFILE");
                return string.IsNullOrEmpty(profileName) ? new WlanInterface[0] : new[] { new WlanInterface(profileName) };
            }
        }
    }
}
