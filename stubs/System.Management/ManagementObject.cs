// Stand-in for System.Management.ManagementObject (WMI): one Win32_NetworkAdapterConfiguration instance, from a real network interface.
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace System.Management
{
    /// <summary>
    /// A WMI instance whose properties are read by name.
    /// </summary>
    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The value of the named property, typed as WMI gives it. An unknown name throws KeyNotFoundException.
        /// </summary>
        public object this[string propertyName]
        {
            get { return this.properties[propertyName]; }
        }

        /// <summary>
        /// Caption "[index, 8 digits] description", IPEnabled (up, or state unknown as for loopback, with an
        /// IPv4 address), the IPv4 addresses and their masks as parallel string arrays (null when not enabled),
        /// and the MAC address as "AA:BB:CC:DD:EE:FF" (all zeros when the system gives none, as for loopback).
        /// IPv6 addresses are left out: Mono gives no prefix length for them.
        /// </summary>
        internal static ManagementObject FromNetworkInterface(int index, NetworkInterface networkInterface)
        {
            UnicastIPAddressInformation[] ipv4 = networkInterface.GetIPProperties().UnicastAddresses
                .Where(address => address.Address.AddressFamily == AddressFamily.InterNetwork).ToArray();
            bool ipEnabled = networkInterface.OperationalStatus != OperationalStatus.Down && ipv4.Length > 0;
            byte[] mac = networkInterface.GetPhysicalAddress().GetAddressBytes();
            if (mac.Length == 0)
            {
                mac = new byte[6];
            }

            ManagementObject managementObject = new ManagementObject();
            managementObject.properties["Caption"] = "[" + index.ToString("D8") + "] " + networkInterface.Description;
            managementObject.properties["IPEnabled"] = ipEnabled;
            managementObject.properties["IPAddress"] = ipEnabled ? ipv4.Select(address => address.Address.ToString()).ToArray() : null;
            managementObject.properties["IPSubnet"] = ipEnabled ? ipv4.Select(address => address.IPv4Mask.ToString()).ToArray() : null;
            managementObject.properties["MACAddress"] = string.Join(":", mac.Select(value => value.ToString("X2")));
            return managementObject;
        }
    }
}
