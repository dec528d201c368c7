// Stand-in for WMI (System.Management), which Mono does not implement: there new ManagementClass
// throws NotImplementedException. It holds only what JalbetorDatabase.GetMACAddress calls, and
// answers for Win32_NetworkAdapterConfiguration from this machine's adapters, loopback left out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class ManagementClass
    {
        public ManagementClass(string path)
        {
        }

        public ManagementObjectCollection GetInstances()
        {
            ManagementObjectCollection instances = new ManagementObjectCollection();
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    continue;
                // An adapter is IP-enabled when it is up and has an IP address.
                bool ipEnabled = adapter.OperationalStatus == OperationalStatus.Up && adapter.GetIPProperties().UnicastAddresses.Count > 0;
                string macAddress = BitConverter.ToString(adapter.GetPhysicalAddress().GetAddressBytes()).Replace('-', ':');
                instances.m_objects.Add(new ManagementObject(ipEnabled, macAddress));
            }
            return instances;
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        internal List<ManagementObject> m_objects = new List<ManagementObject>();

        public IEnumerator GetEnumerator()
        {
            return m_objects.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject : IDisposable
    {
        private bool m_ipEnabled;
        private string m_macAddress;

        internal ManagementObject(bool ipEnabled, string macAddress)
        {
            m_ipEnabled = ipEnabled;
            m_macAddress = macAddress;
        }

        public object this[string propertyName]
        {
            get { return propertyName == "IPEnabled" ? (object)m_ipEnabled : m_macAddress; }
        }

        public void Dispose()
        {
        }
    }
}
