/*
 * Reports the machine's network adapters through two static methods that classify each adapter the
 * same way. Each adapter's Id is joined into a registry path under HKEY_LOCAL_MACHINE, and the
 * PnpInstanceID and MediaSubType values of its Connection subkey decide its type.
 * ShowNetworkInterfaceMessage builds a text report for every adapter: a type header, the adapter's
 * properties and its IPv4 addresses. GetPhysicsNetworkCardIP returns only the IPv4 addresses of
 * adapters whose PnpInstanceID starts with PCI. An adapter with no such registry key is labelled
 * unknown in the report and left out of the list.
 */
using System.Net.NetworkInformation;
using System.Text;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Net.Sockets;
using System;
namespace Common
{
    /// <summary>
    /// 网络信息函数类
    /// </summary>
    public class NetworkHelper
    {
        /// <summary>
        /// 显示当前全部网卡信息
        /// </summary>
        /// <returns></returns>
        public static string ShowNetworkInterfaceMessage()
        {
            //获取网卡集合
            NetworkInterface[] Interfaces = NetworkInterface.GetAllNetworkInterfaces();
            // The whole report goes into one StringBuilder, so the method returns an empty string
            // when there are no adapters.
            StringBuilder mess = new StringBuilder();
            foreach (NetworkInterface ni in Interfaces)
            {
                // This "unknown adapter" label stays when the registry key is missing or none of
                // the tests below match.
                string NetworkCardType = "未知网卡";

                // The path depends only on the adapter Id, and the key is opened read-only because
                // the second argument is false.
                string NetworkPath = @"SYSTEM\CurrentControlSet\Control\Network\{4D36E972-E325-11CE-BFC1-08002BE10318}\" + ni.Id + @"\Connection";
                // OpenSubKey returns null for a missing key, and a using block accepts null, so
                // the null check is the only guard needed.
                using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(NetworkPath, false))
                if (rk != null)
                {
                    // Missing values fall back to "" and 0, so the tests below fail instead of
                    // throwing.
                    string PnpInstanceID = rk.GetValue("PnpInstanceID", "").ToString();
                    int MediaSubType = Convert.ToInt32(rk.GetValue("MediaSubType", 0));
                    // The PCI test comes first: a PnpInstanceID such as "PCI\..." means physical
                    // whatever MediaSubType is. A value of exactly "PCI" fails Length > 3.
                    // Otherwise a subtype of 1 means virtual, 2 means wireless, and anything else
                    // stays unknown.
                    if (PnpInstanceID.Length > 3 && PnpInstanceID.Substring(0, 3) == "PCI")
                        NetworkCardType = "物理网卡";
                    else if (MediaSubType == 1)
                        NetworkCardType = "虚拟网卡";
                    else if (MediaSubType == 2)
                        NetworkCardType = "无线网卡";
                }

                mess.Append("----------------------------------------------------------\n");
                mess.Append("-- " + NetworkCardType + "\n");
                mess.Append("----------------------------------------------------------\n");
                mess.Append(string.Format("Id .................. : {0}\n", ni.Id));
                mess.Append(string.Format("Name ................ : {0}\n", ni.Name));
                mess.Append(string.Format("Description ......... : {0}\n", ni.Description));
                mess.Append(string.Format("Interface type ...... : {0}\n", ni.NetworkInterfaceType));
                mess.Append(string.Format("Is receive only...... : {0}\n", ni.IsReceiveOnly));
                mess.Append(string.Format("Multicast............ : {0}\n", ni.SupportsMulticast));
                // Speed is in bits per second, as NetworkInterface reports it.
                mess.Append(string.Format("Speed ............... : {0}\n", ni.Speed));
                // PhysicalAddress.ToString prints the bytes as hex with no separators, e.g.
                // 00-11-22-AA-BB-CC prints as 001122AABBCC.
                mess.Append(string.Format("Physical Address .... : {0}\n", ni.GetPhysicalAddress().ToString()));

                IPInterfaceProperties adapterProperties = ni.GetIPProperties();
                UnicastIPAddressInformationCollection uniCast = adapterProperties.UnicastAddresses;
                foreach (UnicastIPAddressInformation uni in uniCast)
                {
                    // Only IPv4 addresses are written, so an adapter with only IPv6 addresses gets
                    // no Ip Address line.
                    if (uni.Address.AddressFamily == AddressFamily.InterNetwork)
                        mess.Append(string.Format("Ip Address .......... : {0}\n", uni.Address));
                }
            }
            return mess.ToString();
        }

        /// <summary>
        /// 获取全部物理网卡的IP
        /// </summary>
        /// <returns></returns>
        public static IList<string> GetPhysicsNetworkCardIP()
        {
            // Addresses from all qualifying adapters go into one flat list in enumeration order,
            // and the list is empty when none qualify.
            var list = new List<string>();
            //获取网卡集合
            NetworkInterface[] Interfaces = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface ni in Interfaces)
            {
                string NetworkPath = @"SYSTEM\CurrentControlSet\Control\Network\{4D36E972-E325-11CE-BFC1-08002BE10318}\" + ni.Id + @"\Connection";
                using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(NetworkPath, false))
                if (rk != null)
                {
                    string PnpInstanceID = rk.GetValue("PnpInstanceID", "").ToString();
                    int MediaSubType = Convert.ToInt32(rk.GetValue("MediaSubType", 0));
                    // Only the PCI prefix test decides inclusion here; an adapter whose key is
                    // missing adds nothing.
                    if (PnpInstanceID.Length > 3 && PnpInstanceID.Substring(0, 3) == "PCI")
                    {
                        IPInterfaceProperties adapterProperties = ni.GetIPProperties();
                        UnicastIPAddressInformationCollection uniCast = adapterProperties.UnicastAddresses;
                        foreach (UnicastIPAddressInformation uni in uniCast)
                        {
                            if (uni.Address.AddressFamily == AddressFamily.InterNetwork)
                                list.Add(uni.Address.ToString());
                        }
                    }
                }
            }
            return list;
        }
    }
}
