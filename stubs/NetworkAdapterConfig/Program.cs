// Stand-in for NetworkAdapterConfig.exe, the helper program that checks or adds an address on a network adapter.
// "/Check mac ip" answers from the adapter's real addresses; "/Add mac ip mask" is refused, as no run here may
// change this machine's network configuration. The exit code is a NetworkAdapterConfigResult value.
using System;
using System.Management;
using System.Net;

namespace NetworkAdapterConfig
{
    /// <summary>
    /// Checks whether the adapter with a MAC address has an IP address.
    /// </summary>
    public static class Program
    {
        /// <summary>NetworkAdapterConfigResult.Success: the adapter has the address.</summary>
        private const int Success = 0;

        /// <summary>NetworkAdapterConfigResult.ArgumentError: the arguments are not understood.</summary>
        private const int ArgumentError = 1;

        /// <summary>NetworkAdapterConfigResult.ConnectionError (the program's "Wrong"): no enabled adapter has the MAC address, or an Add was refused.</summary>
        private const int ConnectionError = 2;

        /// <summary>NetworkAdapterConfigResult.Failure: the adapter lacks the address.</summary>
        private const int Failure = 3;

        /// <summary>
        /// "/Check mac ip" or "/Add mac ip mask"; returns the exit code.
        /// </summary>
        public static int Main(string[] args)
        {
            IPAddress ipAddress;
            if (args.Length < 3 || !IPAddress.TryParse(args[2], out ipAddress))
            {
                return ArgumentError;
            }
            if (string.Equals(args[0], "/Add", StringComparison.OrdinalIgnoreCase) && args.Length == 4)
            {
                Console.Error.WriteLine("Refused: this stand-in does not change the network configuration.");
                return ConnectionError;
            }
            if (!string.Equals(args[0], "/Check", StringComparison.OrdinalIgnoreCase) || args.Length != 3)
            {
                return ArgumentError;
            }

            int result = ConnectionError;
            foreach (ManagementObject adapter in new ManagementClass("Win32_NetworkAdapterConfiguration").GetInstances())
            {
                if ((bool)adapter["IPEnabled"] && string.Equals((string)adapter["MACAddress"], args[1], StringComparison.OrdinalIgnoreCase))
                {
                    result = Array.IndexOf((string[])adapter["IPAddress"], ipAddress.ToString()) >= 0 ? Success : Failure;
                    if (result == Success)
                    {
                        break;
                    }
                }
            }
            return result;
        }
    }
}
