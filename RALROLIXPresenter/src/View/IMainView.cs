/*
 * The callbacks the presenter uses to push device list entries, completed operations, status text
 * and failure messages to the user interface.
 */
using RALROLIXPresenter.DataTypes;

namespace RALROLIXPresenter.View
{
    public interface IMainView
    {
        void OnUpdateDevicesList(DeviceInfo device);
        void OnIpChanged(string oldIp, string newIp);
        void OnLoginAndPasswordChanged(string unitIp);
        void OnDeviceRebooted(string unitIp);
        void OnStatusChanged(string status);
        void OnFailResponse(string message);
    }
}
