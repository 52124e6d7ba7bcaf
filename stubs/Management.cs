// Stands in for WMI (System.Management), which only Windows has: Win32_NetworkAdapterConfiguration read from this machine's network adapters.
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class ManagementObject : Dictionary<string, object>
    {
    }
    public class ManagementObjectCollection : List<ManagementObject>
    {
    }
    public class ManagementClass
    {
        /// <summary>
        /// This stub ignores the path, whereas System.Management binds to the WMI class it names.
        /// </summary>
        public ManagementClass(string path)
        {
        }
        public ManagementObjectCollection GetInstances()
        {
            ManagementObjectCollection instances = new ManagementObjectCollection();
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                {
                    instances.Add(new ManagementObject
                    {
                        ["IPEnabled"] = adapter.OperationalStatus == OperationalStatus.Up,
                        ["MacAddress"] = BitConverter.ToString(adapter.GetPhysicalAddress().GetAddressBytes()).Replace('-', ':')
                    });
                }
            }
            return instances;
        }
    }
}
