/*
 * Declares the operations a view can ask of the main presenter: device list refresh, reboot, power
 * LED toggle, credential and IP changes, and choosing among network interfaces.
 */
using System.Collections.Generic;
using RALROLIXPresenter.View;

namespace RALROLIXPresenter.Presenters
{
    public interface IMainPresenter
    {
        /// <summary>
        /// Write-only, so the view is handed to the presenter and cannot be read back.
        /// </summary>
        IMainView _view
        {
            set;
        }
        /// <summary>
        /// When true, the presenter works across every interface.
        /// </summary>
        bool useAllInerfaces { get; set; }
        string currentInterface { get; set; }
        void Initialize();
        void RefreshDeviceList();
        void ToggleDevicePowerLed(string unitIp);
        void RebootSingleDevice(string unitIp);
        void RebootAllDevices();
        void SetUsernameAndPassword(string unitIp, string userName, string password);
        void SetUserNameAndPasswordForAllDevices(string userName, string password);
        void SetIp(string oldIp, string newIp, string netmask, string gateway);
        void SetIpWithDHCP(string unitIp);
        List<string> GetAvailableNetworkInterfaces();
    }
}
