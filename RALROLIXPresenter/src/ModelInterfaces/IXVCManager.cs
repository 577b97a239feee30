namespace RALROLIXPresenter.ModelInterfaces
{
    /// <summary>
    /// The device manager's commands. The first argument is the IPv4 address of the local
    /// interface the request goes out on; replies come back through the IXVCConfigEvents handed
    /// to Initialize.
    /// </summary>
    public interface IXVCManager
    {
        void Initialize(IXVCConfigEvents events);
        void DiscoverDevices(string intf, int param);
        void ToggleDevicePowerLed(string intf, int param, string unitIp);
        void RebootDevice(string intf, int param, string unitIp);
        void RebootAllDevices(string intf, int param);
        void SetDeviceUsernamePassword(string intf, int param, string unitIp, string userName, string password);
        void SetAllDevicesUsernamePassword(string intf, int param, string userName, string password);
        void SetDeviceIp(string intf, int param, string oldIp, string newIp, string netmask, string gateway);
        void SetDeviceIpWithDHCP(string intf, int param, string unitIp);
    }
}
