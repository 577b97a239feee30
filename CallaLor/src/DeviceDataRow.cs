/*
 * Holds what discovery reports about one device as strings, plus the local time it was last seen.
 * Two rows count as the same device when their MAC addresses match. CopyTo lets a row already held
 * elsewhere take a newer report in place.
 */
using System;
using System.Collections.Generic;

namespace CallaLor
{
    public class DeviceDataRow : EventArgs, System.Collections.Generic.IEqualityComparer<DeviceDataRow>
    {
        /// <summary>
        /// Strings start empty rather than null, so Equals and string calls on a fresh row do not
        /// meet null.
        /// </summary>
        public DeviceDataRow()
        {
            DeviceType = "";
            DeviceName = "";
            IPAddress = "";
            IPMethod = "";
            SubnetMask = "";
            DefaultGateway = "";
            MACAddress = "";
            State = "";
            DevFwVersion = "";
            DevBitrate = "";
            VideoInput = "";
            LastDiscoveredTime = DateTime.Now;
        }

        public string DeviceType
        {
            set;
            get;
        }
        public string DeviceName
        {
            set;
            get;
        }
        public string IPMethod
        {
            set;
            get;
        }
        public string IPAddress
        {
            set;
            get;
        }
        public string SubnetMask
        {
            set;
            get;
        }
        public string DefaultGateway
        {
            set;
            get;
        }
        public string MACAddress
        {
            set;
            get;
        }
        public string State
        {
            set;
            get;
        }
        public string DevFwVersion
        {
            set;
            get;
        }
        public string DevBitrate
        {
            set;
            get;
        }
        public string VideoInput
        {
            set;
            get;
        }
        public DateTime LastDiscoveredTime
        {
            set;
            get;
        }
        /// <summary>
        /// Identity is the MAC address alone, compared case-sensitively by string.Equals, so rows
        /// that differ in name, address or state still match.
        /// </summary>
        public bool Equals(DeviceDataRow x, DeviceDataRow y)
        {
            if (x.MACAddress.Equals(y.MACAddress)) return true;
            else return false;
        }
        /// <summary>
        /// Every row hashes alike, so a hash collection using this comparer decides matches through
        /// Equals alone.
        /// </summary>
        public int GetHashCode(DeviceDataRow obj)
        {
            return 0;
        }
        /// <summary>
        /// Overwrites all twelve properties of other, MACAddress and LastDiscoveredTime included.
        /// </summary>
        public void CopyTo(DeviceDataRow other)
        {
            other.IPMethod = IPMethod;
            other.IPAddress = IPAddress;
            other.SubnetMask = SubnetMask;
            other.DefaultGateway = DefaultGateway;
            other.MACAddress = MACAddress;
            other.State = State;
            other.DeviceType = DeviceType;
            other.DeviceName = DeviceName;
            other.DevFwVersion = DevFwVersion;
            other.DevBitrate = DevBitrate;
            other.VideoInput = VideoInput;
            other.LastDiscoveredTime = LastDiscoveredTime;
        }
    }
}
