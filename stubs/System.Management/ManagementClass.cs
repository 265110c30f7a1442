// Stand-in for System.Management.ManagementClass (WMI): only the class Win32_NetworkAdapterConfiguration, read from this machine's interfaces.
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace System.Management
{
    /// <summary>
    /// A WMI class. Its instances are built from System.Net.NetworkInformation.
    /// </summary>
    public class ManagementClass
    {
        /// <summary>
        /// Opens the WMI class of the given name. Only Win32_NetworkAdapterConfiguration is known.
        /// </summary>
        public ManagementClass(string path)
        {
            if (!string.Equals(path, "Win32_NetworkAdapterConfiguration", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException("The stand-in knows only Win32_NetworkAdapterConfiguration, not " + path + ".");
            }
        }

        /// <summary>
        /// One object per network interface of this machine, in the order the system lists them.
        /// </summary>
        public ManagementObjectCollection GetInstances()
        {
            List<ManagementObject> instances = new List<ManagementObject>();
            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
            for (int index = 0; index < interfaces.Length; index++)
            {
                instances.Add(ManagementObject.FromNetworkInterface(index, interfaces[index]));
            }
            return new ManagementObjectCollection(instances);
        }
    }
}
