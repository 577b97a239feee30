/*
 * Holds one discovered device's network settings, identity, firmware and signal data as plain
 * string properties, plus the discovery time as a long. The event receiver fills it field by field
 * from the interop struct and passes it to the presenter.
 */
namespace RALROLIXPresenter.DataTypes
{
    public class DeviceInfo
    {
        #region Properties
        public string ipAddress { get; set; }
        public string oldIpAddress { get; set; }
        public string networkMask { get; set; }
        public string macAddress { get; set; }
        public string gateway { get; set; }
        public string ipMethod { get; set; }
        /// <summary>
        /// The only non-string property; it is copied unchanged from the 64-bit lastDiscoverTime of
        /// RALROLIXDeviceInfo.
        /// </summary>
        public long lastDiscoverTime { get; set; }
        public string DevType { get; set; }
        public string DevName { get; set; }
        public string DevInterface { get; set; }
        public string DevNoOfChannels { get; set; }
        public string DevFwVersion { get; set; }
        public string DevFwBank { get; set; }
        public string DevStatus { get; set; }
        public string DevSignalStatus1 { get; set; }
        public string DevSignalStatus2 { get; set; }
        public string DevBitrate1 { get; set; }
        public string DevBitrate2 { get; set; }
        #endregion
    }
}
