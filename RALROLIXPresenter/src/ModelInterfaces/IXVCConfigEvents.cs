namespace RALROLIXPresenter.ModelInterfaces
{
    /// <summary>
    /// The callbacks through which the device manager reports discovered devices and the result
    /// of each request.
    /// </summary>
    public interface IXVCConfigEvents
    {
        int DeviceDiscovered(RALROLIXDeviceInfo deviceInfo);
        int ResponseReceived(RALROLIXRequestType requestType, string ipAddr, string oldIpAddr);
        int FailResponseReceived(RALROLIXRequestType requestType, string ipAddr, string message);
    }
}
