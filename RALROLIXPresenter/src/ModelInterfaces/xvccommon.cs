/*
 * Declares the interop shapes shared with the configuration component: a sequentially laid out
 * device record whose strings marshal as BSTRs, and the request kinds that responses report back.
 */
using System.Runtime.InteropServices;

namespace RALROLIXPresenter.ModelInterfaces
{
    /// <summary>
    /// Sequential layout keeps the fields in declared order, which the unmanaged side relies on to
    /// read them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RALROLIXDeviceInfo
    {
        /// <summary>
        /// Each string crosses the boundary as a length-prefixed BSTR.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string ipAddr;
        [MarshalAs(UnmanagedType.BStr)]
        public string oldIpAddr;
        [MarshalAs(UnmanagedType.BStr)]
        public string netMask;
        [MarshalAs(UnmanagedType.BStr)]
        public string MAC;
        [MarshalAs(UnmanagedType.BStr)]
        public string gateWay;
        [MarshalAs(UnmanagedType.BStr)]
        public string ipMethod;
        [MarshalAs(UnmanagedType.BStr)]
        public string DevType;
        [MarshalAs(UnmanagedType.BStr)]
        public string DevName;
        [MarshalAs(UnmanagedType.BStr)]
        public string DevInterface;
        [MarshalAs(UnmanagedType.BStr)]
        public string DevNoOfChannels;
        [MarshalAs(UnmanagedType.BStr)]
        public string DevFwVersion;
        [MarshalAs(UnmanagedType.BStr)]
        public string DevFwBank;
        [MarshalAs(UnmanagedType.BStr)]
        public string DevStatus;
        [MarshalAs(UnmanagedType.BStr)]
        public string DevSignalStatus1;
        [MarshalAs(UnmanagedType.BStr)]
        public string DevSignalStatus2;
        [MarshalAs(UnmanagedType.BStr)]
        public string DevBitrate1;
        [MarshalAs(UnmanagedType.BStr)]
        public string DevBitrate2;                
        /// <summary>
        /// Has no MarshalAs attribute and marshals as a plain 64-bit integer after the seventeen
        /// BSTR fields.
        /// </summary>
        public long lastDiscoverTime;
    }

    public enum RALROLIXRequestType
    {
        /// <summary>
        /// Values count up from 0, so SETIP is 1, SETIPDHCP 2, REBOOT 3, SETLOGINPASSWORD 4 and
        /// TOGGLEPOWER 5.
        /// </summary>
        RALROLIX_REQ_LISTIP = 0,
        RALROLIX_REQ_SETIP,
        RALROLIX_REQ_SETIPDHCP,
        RALROLIX_REQ_REBOOT,
        RALROLIX_REQ_SETLOGINPASSWORD,
        RALROLIX_REQ_TOGGLEPOWER,
    }        
}
