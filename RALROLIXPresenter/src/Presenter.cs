/*
 * Connects a view to the device-manager layer. Each public request method builds a new
 * RALROLIXManager, initializes it with the one shared events receiver, and sends the request. It
 * sends on every up wired IPv4 interface when useAllInerfaces is set, otherwise only on
 * currentInterface. The callbacks DeviceDiscovered, ResponseReceived and FailResponseReceived pass
 * results on to _view. Initialize must run before any request so the receiver exists, and _view
 * must be assigned before any callback runs, because every callback dereferences it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RALROLIXPresenter.Presenters;
using RALROLIXPresenter.DataTypes;
using RALROLIXPresenter.ModelInterfaces;
using RALROLIXPresenter.View;
using RALROLIXPresenter;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using RALROLIXPresenter.Utils;

namespace RALROLIXPresenter
{
    /// <summary>
    /// Managers are created per call and dropped afterwards, so the only state kept between calls
    /// is the receiver, the mode flag, the chosen interface and the view.
    /// </summary>
    public class Presenter:IMainPresenter
    {
        
        /// <summary>
        /// Built once in Initialize and handed to every manager this class creates, so all replies,
        /// from any interface or thread, arrive through the same object.
        /// </summary>
        private IXVCConfigEvents eventsReceiver = null;
        /// <summary>
        /// When true, each request is repeated once per address from GetAvailableNetworkInterfaces;
        /// when false, it goes only to currentInterface.
        /// </summary>
        public bool useAllInerfaces { get; set; }
        /// <summary>
        /// Expected to hold an interface IPv4 address in the same form that
        /// GetAvailableNetworkInterfaces returns, since both are passed to the manager in the same
        /// argument position.
        /// </summary>
        public string currentInterface { get; set; }

        #region IMainPresenter implementation
        /// <summary>
        /// Calling this again replaces the receiver and resets the mode to all interfaces with no
        /// chosen interface; managers created before that keep the old receiver.
        /// </summary>
        public void Initialize()
        {
            this.eventsReceiver = new RALROLIXConfigEventsReceiver(this);
            this.useAllInerfaces = true;
            this.currentInterface = "";
        }
        
        /// <summary>
        /// Runs on whatever thread the manager raises the event on, including the parallel
        /// discovery workers, so the view must handle calls off its own thread.
        /// </summary>
        public void DeviceDiscovered(DeviceInfo devInfo)
        {
            _view.OnUpdateDevicesList(devInfo);
        }

        /// <summary>
        /// Maps a successful reply to one view notification; oldIpAddr is read only for the two
        /// address-change request types.
        /// </summary>
        public void ResponseReceived(RALROLIXRequestType requestType, string ipAddr, string oldIpAddr)
        {
            switch (requestType)
            {
                case RALROLIXRequestType.RALROLIX_REQ_SETIP:
                    _view.OnIpChanged(oldIpAddr, ipAddr);
                    break;
                // DHCP success is reported through the same view call as a static address change,
                // so the view gets old and new addresses in both cases.
                case RALROLIXRequestType.RALROLIX_REQ_SETIPDHCP:
                    _view.OnIpChanged(oldIpAddr, ipAddr);
                    break;
                case RALROLIXRequestType.RALROLIX_REQ_REBOOT:
                    _view.OnDeviceRebooted(ipAddr);
                    break;
                case RALROLIXRequestType.RALROLIX_REQ_SETLOGINPASSWORD:
                    _view.OnLoginAndPasswordChanged(ipAddr);
                    break;
                // Other request types, such as LISTIP or TOGGLEPOWER, produce no view call on
                // success.
                default:
                    break;
            }
        }
      
        //-------------------------------------------------------------
        //
        // View Controller API implementation
        //
        //-------------------------------------------------------------
        public void RefreshDeviceList()
        {

            // The mode flag is read once at entry, so a change during a parallel discovery does
            // not affect workers already started.
            if (useAllInerfaces)
            {
                // Each entry is the IPv4 address of an interface, and that address is what the
                // manager receives as the interface argument.
                List<string> _networkInterfaces = this.GetAvailableNetworkInterfaces();
                try
                {
                    // One manager per interface, so discovery runs on all of them at once; any
                    // worker failure surfaces here as an AggregateException.
                    Parallel.For(0, _networkInterfaces.Count, i =>
                    {
                        // A separate manager per worker means no manager instance is shared
                        // between threads, but every one reports into the same eventsReceiver.
                        IXVCManager ralrolix = new RALROLIXManager();
                        ralrolix.Initialize(this.eventsReceiver);
                        // With three interfaces, three DiscoverDevices calls run concurrently, and
                        // Parallel.For returns only after all of them finish.
                        ralrolix.DiscoverDevices(_networkInterfaces[i],0);

                    });
                }
                catch (Exception ex)
                {
                    // The failure is logged before it leaves the method, so it is recorded even if
                    // the caller handles the exception.
                    RALROLIXLogger.WriteLog(RALROLIXLogger.RALROLIXLogLevel.Error, "Exception occured: " + ex.Message);
                    // Rethrowing with "throw ex" resets the stack trace to this line.
                    throw ex;
                }
            }
            else
            {
                // Only null is guarded; an empty string, the value after Initialize, still goes to
                // the manager.
                if (currentInterface != null)
                {
                    // The single-interface path runs synchronously on the calling thread.
                    IXVCManager ralrolix = new RALROLIXManager();
                    ralrolix.Initialize(eventsReceiver);
                    ralrolix.DiscoverDevices(currentInterface, 0);
                }
            }
        }

        /// <summary>
        /// Unlike discovery, the per-interface requests here run one after another, so a slow or
        /// failing interface delays or stops the ones after it.
        /// </summary>
        public void ToggleDevicePowerLed(string unitIp)
        {
            if (useAllInerfaces)
            {
                // An empty list, when no wired adapter is up, means no request is sent and no
                // error is raised.
                List<string> _networkInterfaces = this.GetAvailableNetworkInterfaces();
                // The request goes out on every interface because it is not known which one
                // reaches the unit, so a reply may come back more than once.
                foreach (string networkInterface in _networkInterfaces)
                {
                    IXVCManager ralrolix = new RALROLIXManager();
                    ralrolix.Initialize(this.eventsReceiver);
                    // An exception from one manager ends the loop, and interfaces later in the
                    // list are not tried.
                    ralrolix.ToggleDevicePowerLed(networkInterface, 0, unitIp);
                }
            }
            else
            {
                if (currentInterface != null)
                {
                    IXVCManager ralrolix = new RALROLIXManager();
                    ralrolix.Initialize(this.eventsReceiver);
                    ralrolix.ToggleDevicePowerLed(currentInterface, 0, unitIp);
                }
            }
        }
        /// <summary>
        /// Follows the same fan-out pattern as ToggleDevicePowerLed, with the unit's address
        /// forwarded unchanged to each manager.
        /// </summary>
        public void RebootSingleDevice(string unitIp)
        {
            if (useAllInerfaces)
            {
                List<string> _networkInterfaces = this.GetAvailableNetworkInterfaces();
                foreach (string networkInterface in _networkInterfaces)
                {
                    IXVCManager ralrolix = new RALROLIXManager();
                    ralrolix.Initialize(this.eventsReceiver);
                    ralrolix.RebootDevice(networkInterface, 0, unitIp);
                }
            }
            else
            {
                // This list is fetched but never read on this path.
                List<string> _networkInterfaces = this.GetAvailableNetworkInterfaces();
                if (currentInterface != null)
                {
                    IXVCManager ralrolix = new RALROLIXManager();
                    ralrolix.Initialize(this.eventsReceiver);
                    ralrolix.RebootDevice(currentInterface, 0, unitIp);
                }
            }
        }
    
        /// <summary>
        /// No unit address is passed, so each manager gets only the interface and the fixed 0
        /// argument.
        /// </summary>
        public void RebootAllDevices()
        {
            if (useAllInerfaces)
            {
                List<string> _networkInterfaces = this.GetAvailableNetworkInterfaces();
                foreach (string networkInterface in _networkInterfaces)
                {
                    IXVCManager ralrolix = new RALROLIXManager();
                    ralrolix.Initialize(this.eventsReceiver);
                    ralrolix.RebootAllDevices(networkInterface, 0);
                }
            }
            else
            {
                if (currentInterface != null)
                {
                    IXVCManager ralrolix = new RALROLIXManager();
                    ralrolix.Initialize(eventsReceiver);
                    ralrolix.RebootAllDevices(currentInterface, 0);
                }

            }
        }

        /// <summary>
        /// The credentials are passed as given to every manager. Success is reported through
        /// ResponseReceived as SETLOGINPASSWORD, and failure through FailResponseReceived.
        /// </summary>
        public void SetUsernameAndPassword(string unitIp, string userName, string password)
        {
            if (useAllInerfaces)
            {
                List<string> _networkInterfaces = this.GetAvailableNetworkInterfaces();
                foreach (string networkInterface in _networkInterfaces)
                {
                    IXVCManager ralrolix = new RALROLIXManager();
                    ralrolix.Initialize(this.eventsReceiver);
                    ralrolix.SetDeviceUsernamePassword(networkInterface, 0, unitIp, userName, password);
                }
            }
            else
            {
                if (currentInterface != null)
                {
                    IXVCManager ralrolix = new RALROLIXManager();
                    ralrolix.Initialize(this.eventsReceiver);
                    ralrolix.SetDeviceUsernamePassword(currentInterface, 0, unitIp, userName, password);
                }
            }
        }

        /// <summary>
        /// Applies the same pattern as SetUsernameAndPassword without a unit address, repeated once
        /// per interface in all-interfaces mode.
        /// </summary>
        public void SetUserNameAndPasswordForAllDevices(string userName, string password)
        {
            if (useAllInerfaces)
            {
                List<string> _networkInterfaces = this.GetAvailableNetworkInterfaces();
                foreach (string networkInterface in _networkInterfaces)
                {
                    IXVCManager ralrolix = new RALROLIXManager();
                    ralrolix.Initialize(this.eventsReceiver);
                    ralrolix.SetAllDevicesUsernamePassword(networkInterface, 0, userName, password);
                }
            }
            else
            {
                if (currentInterface != null)
                {
                    IXVCManager ralrolix = new RALROLIXManager();
                    ralrolix.Initialize(this.eventsReceiver);
                    ralrolix.SetAllDevicesUsernamePassword(currentInterface, 0, userName, password);
                }
            }
        }
        
        /// <summary>
        /// oldIp identifies the target unit. newIp, netmask and gateway are forwarded in that order
        /// with no validation here.
        /// </summary>
        public void SetIp(string oldIp, string newIp, string netmask, string gateway)
        {
            if (useAllInerfaces)
            {
                List<string> _networkInterfaces = this.GetAvailableNetworkInterfaces();
                foreach (string networkInterface in _networkInterfaces)
                {
                    IXVCManager ralrolix = new RALROLIXManager();
                    ralrolix.Initialize(this.eventsReceiver);
                    ralrolix.SetDeviceIp(networkInterface,0, oldIp, newIp, netmask, gateway);
                }
            }
            else
            {
                if (currentInterface != null)
                {
                    IXVCManager ralrolix = new RALROLIXManager();
                    ralrolix.Initialize(eventsReceiver);
                    ralrolix.SetDeviceIp(currentInterface, 0, oldIp, newIp, netmask, gateway);
                }

            }
        }
        
        /// <summary>
        /// Only the unit's address is sent, and the new address is expected back through
        /// ResponseReceived as SETIPDHCP.
        /// </summary>
        public void SetIpWithDHCP(string unitIp)
        {
            if (useAllInerfaces)
            {
                List<string> _networkInterfaces = this.GetAvailableNetworkInterfaces();
                foreach (string networkInterface in _networkInterfaces)
                {
                    IXVCManager ralrolix = new RALROLIXManager();
                    ralrolix.Initialize(eventsReceiver);
                    ralrolix.SetDeviceIpWithDHCP(networkInterface,0, unitIp);
                }
            }
            else
            {
                // Unlike the other single-interface paths, there is no null check on
                // currentInterface here.
                IXVCManager ralrolix = new RALROLIXManager();
                ralrolix.Initialize(eventsReceiver);
                ralrolix.SetDeviceIpWithDHCP(currentInterface, 0, unitIp);
            }
        }
        
        // detect network interfaces
        public List<string> GetAvailableNetworkInterfaces()
        {
            // Each call enumerates the adapters again, so every request method picks up adapters
            // that have come up or gone down since the last call.
            try
            {
                // Keyed by MAC, so an interface with several IPv4 addresses keeps only the last
                // one, leaving one address per adapter.
                Dictionary<string, string> intfs = new Dictionary<string, string>();

                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Only wired adapters that are up are considered; Wi-Fi and loopback are
                    // skipped, and the list is empty if none qualify.
                    if (ni.NetworkInterfaceType == NetworkInterfaceType.Ethernet && ni.OperationalStatus == OperationalStatus.Up)
                    {
                        foreach (UnicastIPAddressInformation ip in ni.GetIPProperties().UnicastAddresses)
                        {
                            // Only IPv4 addresses are kept, so IPv6 entries are skipped.
                            if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                intfs[ni.GetPhysicalAddress().ToString()] = ip.Address.ToString();
                            }
                        }
                    }
                }

                // A new list is returned on each call, so callers may iterate it, including from
                // Parallel.For workers, while this method runs again.
                return intfs.Values.ToList();
            }
            catch (Exception ex)
            {
                // The error is logged and then passed on, so callers such as RefreshDeviceList see
                // it before any manager is created.
                RALROLIXLogger.WriteLog(RALROLIXLogger.RALROLIXLogLevel.Error, "Exception occured: " + ex.Message);
                throw ex;
            }
        }

        #endregion
        /// <summary>
        /// Assigned from outside. Every callback in this class calls it directly, so replies that
        /// arrive before assignment fail with a null reference.
        /// </summary>
        public IMainView _view { get; set; }

        #region FailResponseReceived
        
        /// <summary>
        /// Turns a failed request into one readable line for the view; ipAddr is not used in the
        /// message.
        /// </summary>
        public void FailResponseReceived(RALROLIXRequestType requestType, string ipAddr, string message)
        {
            // The view gets only the text; the request type is not passed on separately.
            switch (requestType)
            {
                // Every message is prefixed with the request name; an unmatched type falls to
                // "Unknown response".
                case RALROLIXRequestType.RALROLIX_REQ_LISTIP:
                    this._view.OnFailResponse("List of IP addresses: " + message);
                    break;
                case RALROLIXRequestType.RALROLIX_REQ_SETIP:
                    this._view.OnFailResponse("Set IP address: " + message);                   
                    break;
                case RALROLIXRequestType.RALROLIX_REQ_SETIPDHCP:
                    this._view.OnFailResponse("Set DHCP method: " + message);
                    break;
                case RALROLIXRequestType.RALROLIX_REQ_REBOOT:
                    this._view.OnFailResponse("Reboot device: " + message);
                    break;                  
                case RALROLIXRequestType.RALROLIX_REQ_SETLOGINPASSWORD:
                    this._view.OnFailResponse("Set login and password: " + message);
                    break;
                case RALROLIXRequestType.RALROLIX_REQ_TOGGLEPOWER:
                    this._view.OnFailResponse("Toggle power LED: " + message);
                    break;
                default:
                    // Types with no case of their own, including any added to the enum later,
                    // still reach the view with the reply message.
                    this._view.OnFailResponse("Unknown response: " + message);
                    break;
            }
        }        
        
        #endregion
    }
}
