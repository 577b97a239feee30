// Stand-in for the maker's native RALROLIXManager COM server and the devices it reaches on the LAN;
// neither can be had here. The devices are a table in a text file, one device a line, fields split
// by ';' in this order:
// ipAddr;netMask;MAC;gateWay;ipMethod;DevType;DevName;DevInterface;DevNoOfChannels;DevFwVersion;
// DevFwBank;DevStatus;DevSignalStatus1;DevSignalStatus2;DevBitrate1;DevBitrate2;user;password;led
// Lines starting with '#' are comments. The file is named by the environment variable
// RALROLIX_DEVICES, else it is devices.txt in the program's folder. Every request reads the table
// and every change is written back, so changes last as on a real device. Every device is reached
// through any local interface.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace RALROLIXPresenter.ModelInterfaces
{
    public class RALROLIXManager : IXVCManager
    {
        private const int IpField = 0, NetMaskField = 1, GatewayField = 3, IpMethodField = 4;
        private const int UserField = 16, PasswordField = 17, LedField = 18, FieldCount = 19;

        /// <summary>
        /// One lock for every manager, so parallel requests don't lose each other's changes.
        /// </summary>
        private static readonly object tableLock = new object();
        private IXVCConfigEvents events;

        public void Initialize(IXVCConfigEvents events)
        {
            this.events = events;
        }

        public void DiscoverDevices(string intf, int param)
        {
            List<string[]> devices;
            lock (tableLock)
            {
                devices = ReadTable().Select(ToDevice).Where(device => device != null).ToList();
            }
            foreach (string[] device in devices)
            {
                events.DeviceDiscovered(new RALROLIXDeviceInfo
                {
                    ipAddr = device[IpField], oldIpAddr = "", netMask = device[NetMaskField], MAC = device[2], gateWay = device[GatewayField],
                    ipMethod = device[IpMethodField], DevType = device[5], DevName = device[6], DevInterface = device[7],
                    DevNoOfChannels = device[8], DevFwVersion = device[9], DevFwBank = device[10],
                    DevStatus = device[11], DevSignalStatus1 = device[12], DevSignalStatus2 = device[13],
                    DevBitrate1 = device[14], DevBitrate2 = device[15], lastDiscoverTime = DateTimeOffset.Now.ToUnixTimeSeconds()
                });
            }
        }

        public void ToggleDevicePowerLed(string intf, int param, string unitIp)
        {
            Answer(RALROLIXRequestType.RALROLIX_REQ_TOGGLEPOWER, unitIp, "", device => device[LedField] = device[LedField] == "on" ? "off" : "on");
        }

        public void RebootDevice(string intf, int param, string unitIp)
        {
            Answer(RALROLIXRequestType.RALROLIX_REQ_REBOOT, unitIp, "", device => { });
        }

        public void RebootAllDevices(string intf, int param)
        {
            ChangeAllDevices(RALROLIXRequestType.RALROLIX_REQ_REBOOT, device => { });
        }

        public void SetDeviceUsernamePassword(string intf, int param, string unitIp, string userName, string password)
        {
            Answer(RALROLIXRequestType.RALROLIX_REQ_SETLOGINPASSWORD, unitIp, "", device => SetUsernamePassword(device, userName, password));
        }

        public void SetAllDevicesUsernamePassword(string intf, int param, string userName, string password)
        {
            ChangeAllDevices(RALROLIXRequestType.RALROLIX_REQ_SETLOGINPASSWORD, device => SetUsernamePassword(device, userName, password));
        }

        public void SetDeviceIp(string intf, int param, string oldIp, string newIp, string netmask, string gateway)
        {
            foreach (var value in new[] { new[] { "IP address", newIp }, new[] { "subnet mask", netmask }, new[] { "gateway", gateway } })
            {
                if (!IsIPv4Address(value[1]))
                {
                    events.FailResponseReceived(RALROLIXRequestType.RALROLIX_REQ_SETIP, oldIp, "invalid " + value[0] + " '" + value[1] + "'");
                    return;
                }
            }
            if (ChangeDevice(RALROLIXRequestType.RALROLIX_REQ_SETIP, oldIp, device =>
                {
                    device[IpField] = newIp;
                    device[NetMaskField] = netmask;
                    device[GatewayField] = gateway;
                    device[IpMethodField] = "Static";
                }))
            {
                events.ResponseReceived(RALROLIXRequestType.RALROLIX_REQ_SETIP, newIp, oldIp);
            }
        }

        /// <summary>
        /// No DHCP server answers here, so the device keeps its address.
        /// </summary>
        public void SetDeviceIpWithDHCP(string intf, int param, string unitIp)
        {
            Answer(RALROLIXRequestType.RALROLIX_REQ_SETIPDHCP, unitIp, unitIp, device => device[IpMethodField] = "DHCP");
        }

        private void Answer(RALROLIXRequestType requestType, string unitIp, string oldIpAddr, Action<string[]> change)
        {
            if (ChangeDevice(requestType, unitIp, change))
            {
                events.ResponseReceived(requestType, unitIp, oldIpAddr);
            }
        }

        private static void SetUsernamePassword(string[] device, string userName, string password)
        {
            device[UserField] = userName;
            device[PasswordField] = password;
        }

        private static bool IsIPv4Address(string text)
        {
            IPAddress address;
            return text != null && text.Split('.').Length == 4 && IPAddress.TryParse(text, out address) && address.AddressFamily == AddressFamily.InterNetwork;
        }

        /// <summary>
        /// Changes the device at unitIp and writes the table back; with no device there the
        /// request fails. Returns whether a device was there.
        /// </summary>
        private bool ChangeDevice(RALROLIXRequestType requestType, string unitIp, Action<string[]> change)
        {
            if (ChangeDevices(device => device[IpField] == unitIp, change).Count == 0)
            {
                events.FailResponseReceived(requestType, unitIp, "no device answers at " + unitIp);
                return false;
            }
            return true;
        }

        private void ChangeAllDevices(RALROLIXRequestType requestType, Action<string[]> change)
        {
            foreach (string unitIp in ChangeDevices(device => true, change))
            {
                events.ResponseReceived(requestType, unitIp, "");
            }
        }

        /// <summary>
        /// Changes every device that matches, writes the table back and returns their addresses.
        /// </summary>
        private static List<string> ChangeDevices(Func<string[], bool> matches, Action<string[]> change)
        {
            var changed = new List<string>();
            lock (tableLock)
            {
                List<string> lines = ReadTable();
                for (int i = 0; i < lines.Count; i++)
                {
                    string[] device = ToDevice(lines[i]);
                    if (device != null && matches(device))
                    {
                        changed.Add(device[IpField]);
                        change(device);
                        lines[i] = string.Join(";", device);
                    }
                }
                File.WriteAllLines(TablePath(), lines);
            }
            return changed;
        }

        private static string TablePath()
        {
            return Environment.GetEnvironmentVariable("RALROLIX_DEVICES") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices.txt");
        }

        private static List<string> ReadTable()
        {
            return new List<string>(File.ReadAllLines(TablePath()));
        }

        /// <summary>
        /// The fields of a device line, missing ones empty; null for a comment or a blank line.
        /// </summary>
        private static string[] ToDevice(string line)
        {
            if (line.Trim().Length == 0 || line.StartsWith("#"))
            {
                return null;
            }
            string[] fields = line.Split(';');
            Array.Resize(ref fields, Math.Max(fields.Length, FieldCount));
            for (int i = 0; i < fields.Length; i++)
            {
                fields[i] = (fields[i] ?? "").Trim();
            }
            return fields;
        }
    }
}
