/*
 * Receives device events through the IXVCConfigEvents interface and forwards them to a Presenter.
 * Discovery callbacks turn the interop RALROLIXDeviceInfo struct into a DeviceInfo object before
 * handing it on, while success and failure responses pass through unchanged. Each callback returns
 * 0 once the presenter call returns. The fixed Guid gives the class a stable COM identity.
 */
using System;
using RALROLIXPresenter.DataTypes;
using System.Runtime.InteropServices;

namespace RALROLIXPresenter.ModelInterfaces
{
    [Guid("B87B1F29-3894-4081-84F1-742DB87E34BE")]
    public class RALROLIXConfigEventsReceiver: IXVCConfigEvents
    {
        /// <summary>
        /// Target of every callback, set only by the one-argument constructor.
        /// </summary>
        private Presenter _presenter;
        
        public RALROLIXConfigEventsReceiver(Presenter presenter)
        {
            this._presenter = presenter;
        }
        /// <summary>
        /// Leaves _presenter null, and every callback dereferences it.
        /// </summary>
        public RALROLIXConfigEventsReceiver()
        {

        }

        /// <summary>
        /// Copies all seventeen string fields and the discovery time from the marshalled struct, so
        /// the presenter gets a managed object with no interop types.
        /// </summary>
        public int DeviceDiscovered(RALROLIXDeviceInfo deviceInfo)
        {
            DeviceInfo devInfo = new DeviceInfo();
            devInfo.ipAddress = deviceInfo.ipAddr;   
            devInfo.oldIpAddress = deviceInfo.oldIpAddr;
            devInfo.networkMask = deviceInfo.netMask;
            devInfo.macAddress = deviceInfo.MAC;
            devInfo.gateway = deviceInfo.gateWay;
            devInfo.ipMethod = deviceInfo.ipMethod;
            devInfo.lastDiscoverTime = deviceInfo.lastDiscoverTime;
            devInfo.DevType = deviceInfo.DevType;
            devInfo.DevName = deviceInfo.DevName;
            devInfo.DevInterface = deviceInfo.DevInterface;
            devInfo.DevNoOfChannels = deviceInfo.DevNoOfChannels;
            devInfo.DevFwVersion = deviceInfo.DevFwVersion;
            devInfo.DevFwBank = deviceInfo.DevFwBank;
            devInfo.DevStatus = deviceInfo.DevStatus;
            devInfo.DevSignalStatus1 = deviceInfo.DevSignalStatus1;
            devInfo.DevSignalStatus2 = deviceInfo.DevSignalStatus2;
            devInfo.DevBitrate1 = deviceInfo.DevBitrate1;
            devInfo.DevBitrate2 = deviceInfo.DevBitrate2;            
    
            this._presenter.DeviceDiscovered(devInfo);
            return 0;
        }
        
        public int ResponseReceived(RALROLIXRequestType requestType, string ipAddr, string oldIpAddr)
        {
            // requestType tells the presenter which operation succeeded, for example
            // RALROLIX_REQ_SETIP, where oldIpAddr is the address the device had before.
            _presenter.ResponseReceived(requestType, ipAddr, oldIpAddr);
            return 0;
        }

        public int FailResponseReceived(RALROLIXRequestType requestType, string ipAddr, string message)
        {
            // message is passed to the presenter as received.
            _presenter.FailResponseReceived(requestType, ipAddr, message);
            return 0;
        }         
    }
}
