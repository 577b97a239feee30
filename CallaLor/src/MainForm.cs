/*
 * Keeps two lists of device rows, every known device and those passing the filter, binds one of
 * them to the grid, and serves as the view the presenter calls back. Presenter replies come in
 * through the IMainView methods, which build or forward data and raise this form's own events. The
 * handlers for those events move the work onto the grid's thread with DataGridViewInvoke before
 * any list is touched. A discovery timer marks stale rows and starts a new presenter discovery on
 * a worker thread. A one-second timer puts back the state a row had before a short-lived message.
 * Context-menu commands show such a message, send the request through SafeRunAsync and repaint
 * with UpdateBindings, and DividedCellFormater objects paint the IP and video columns as
 * sub-cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Net;
using RALROLIXPresenter.Utils;
using RALROLIXPresenter.DataTypes;
using RALROLIXPresenter.Presenters;
using System.Diagnostics;
using System.Threading;

namespace CallaLor
{
    public partial class MainForm : Form, RALROLIXPresenter.View.IMainView
    {
        #region delegates
        /// <summary>
        /// Signature of DeviceArrivedEvent: OnUpdateDevicesList builds a DeviceDataRow from the
        /// presenter's DeviceInfo and raises the event with it.
        /// </summary>
        public delegate void DeviceArrivedHandler(DeviceDataRow device);
        /// <summary>
        /// Signature of DeviceIpChangedEvent, raised by OnIpChanged with the address the device had
        /// and the one it has now.
        /// </summary>
        public delegate void DeviceIpChangedHandler(string oldIp, string newIp);
        public delegate void DeviceLoginPasswordChangedHandler(string unitIp);
        /// <summary>
        /// DeviceLoginPasswordChangedEvent and DeviceRebootedEvent identify the device only by its
        /// current IP string, which GetDeviceByIp then looks up.
        /// </summary>
        public delegate void DeviceRebootedHandler(string unitIp);
        #endregion

        
        #region Constants
        const string devideColumnSpliter = "#";
        #endregion

        #region Fields
        /// <summary>
        /// Holds the same row objects as devicesListFull, but only those that pass
        /// IsDeviceMatchFilter. It is bound to the grid only while isFilterEnabled is true.
        /// </summary>
        private readonly SortableBindingList<DeviceDataRow> devicesListFiltered;
        /// <summary>
        /// Every known device. AddOrUpdateDevice keys rows by MAC address, so a MAC appears at most
        /// once. Its count is shown in devicesCountLabel.
        /// </summary>
        private readonly SortableBindingList<DeviceDataRow> devicesListFull;
        /// <summary>
        /// Discovery period in whole seconds. A row not rediscovered for 3 times this value is
        /// marked offline, for example after 15 s with the default of 5.
        /// </summary>
        private int discoverInterval;
        private readonly IMainPresenter presenter;
        /// <summary>
        /// Fires every discoverInterval seconds; its Interval is in milliseconds, so the two must
        /// be changed together, as managementSettingsToolStripMenuItem_Click does.
        /// </summary>
        private readonly System.Windows.Forms.Timer timeRefreshList;
        private readonly System.Windows.Forms.Timer timerRefreshMessageState;
        /// <summary>
        /// Tells UpdateBindings which list the grid is bound to; UpdateFilter sets it whenever it
        /// rebinds.
        /// </summary>
        private bool isFilterEnabled;
        /// <summary>
        /// Threads started by SafeRunAsync that have not finished yet; every access locks the list
        /// itself.
        /// </summary>
        private List<Thread> threadList;
        /// <summary>
        /// When each row's current temporary message was set; timerRefreshMessageState_Tick expires
        /// entries older than 3 s.
        /// </summary>
        private Dictionary<DeviceDataRow, DateTime> devicesWithMessageDateTime;
        /// <summary>
        /// The state each row had before its first pending message, written back when the message
        /// expires.
        /// </summary>
        private Dictionary<DeviceDataRow, string> devicesWithMessageState;
        /// <summary>
        /// Static settings asked for in SetDeviceIp, keyed by MAC. DeviceIpChanged applies them
        /// once the presenter reports the change; a null value marks a DHCP request, for which the
        /// reported address is kept.
        /// </summary>
        private Dictionary<string, DeviceDataRow> devicesMacWithSetIP;
        /// <summary>
        /// Painters run by dataGridView_Paint after the grid has drawn itself.
        /// </summary>
        private List<DividedCellFormater> dividedColumns;
        /// <summary>
        /// Shared by the grid's cell style and the divided painters, so sub-cells and plain cells
        /// use the same font.
        /// </summary>
        private Font cellFont;
        #endregion

        #region Constructor
        /// <summary>
        /// The steps run in a fixed order: lists before binding, binding before SetUpColumns and
        /// the column lookups, the event wiring and threadList before the first refresh.
        /// </summary>
        public MainForm()
        {
            // InitializeComponent already raises the filter controls' change events, for example
            // by setting the IP boxes' Text. UpdateFilter returns at once then, because the lists
            // are still null.
            InitializeComponent();

            discoverInterval = 5;
            // Selecting "Encoder" raises SelectedIndexChanged; it reaches UpdateFilter, which
            // again returns early because the lists are still null.
            deviceTypeComboBox.SelectedIndex = 0;

            presenter = new RALROLIXPresenter.Presenter();
            presenter.Initialize();
            // Setting _view after Initialize lets the presenter's callbacks reach this form's
            // IMainView methods.
            presenter._view = this;

            devicesListFull = new SortableBindingList<DeviceDataRow>();
            devicesListFiltered = new SortableBindingList<DeviceDataRow>();
            dividedColumns = new List<DividedCellFormater>();
            cellFont = new Font("Consolas", 9);

            // Every add or remove on the full list updates the device count label.
            devicesListFull.ListChanged += devicesListFull_ListChanged;

            // Binding generates the grid's columns from DeviceDataRow's properties. SetUpColumns
            // and ColumnIndex look those columns up by name.
            ApplyBindingList(devicesListFull);

            dataGridView.AutoGenerateColumns = true;

            // DoubleBuffered is not public on DataGridView, so reflection sets it. A failure is
            // logged and rethrown, which ends construction of the form.
            try
            {
                // set datagridview doubleBuffered
                typeof(DataGridView).InvokeMember(
                    "DoubleBuffered", BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null,
                    dataGridView, new object[] { true });
            }
            catch (Exception x)
            {
                RALROLIXLogger.WriteLog(RALROLIXLogger.RALROLIXLogLevel.Error, "Exception occured: " + x.Message);
                throw;
            }

            dataGridView.CellBorderStyle = DataGridViewCellBorderStyle.RaisedVertical;

            // The columns exist only after the binding above, since SetUpColumns indexes them by
            // name.
            SetUpColumns();
            

            // handling double column cells for IP address
            {
                // The three address columns are split into four parts with separators, matching
                // the four octets that FormatIpAddress produces. Their widths stay between 100 and
                // 170 px.
                var dividedColumnIP = new DividedCellFormater(ColumnIndex("IPAddress"), 4) {HasSeparator = true, MinimumWidth = 100, MaximumWidth = 170};
                dividedColumnIP.CopyFromGrid(dataGridView);
                dividedColumnIP.CellFont = cellFont;
                dividedColumnIP.PartsFont = cellFont;

                dividedColumns.Add(dividedColumnIP);
                // Subnet mask and gateway are built from dividedColumnIP instead of being
                // configured again.
                dividedColumns.Add(new DividedCellFormater(ColumnIndex("SubnetMask"), dividedColumnIP));
                dividedColumns.Add(new DividedCellFormater(ColumnIndex("DefaultGateway"), dividedColumnIP));
            }

            {
                // Four parts, matching the strings OnUpdateDevicesList builds: with interface X
                // and two channels, "|off|X1|on|X2|." gives the parts off, X1, on, X2. Parts 0 and
                // 2 carry the on/off flags, so only they get the bool style.
                var dividedColumnVideoInput = new DividedCellFormater(ColumnIndex("VideoInput"), 4)
                {
                    HasSeparator = false,
                    MinimumWidth = 100,
                    MaximumWidth = 500,
                    Styles =
                        {
                            [0] = new DividedCellFormaterInnerCellStyleBool(),
                            [2] = new DividedCellFormaterInnerCellStyleBool()
                        }
                };
                // Copied from the grid only after the Styles above are set and before the fonts
                // below, so the explicit fonts replace whatever the grid supplied.
                dividedColumnVideoInput.CopyFromGrid(dataGridView);
                dividedColumnVideoInput.CellFont = cellFont;
                dividedColumnVideoInput.PartsFont = cellFont;
                
                // Part 0 is the first channel's on/off flag. Its settings are repeated for part 2
                // below, and the two blocks must stay identical for both channels to look the
                // same.
                var styleFirst = (DividedCellFormaterInnerCellStyleBool)dividedColumnVideoInput.Styles[0];
                styleFirst.ForeBrush = new SolidBrush(Color.LightCoral);
                styleFirst.OppositeForeBrush = new SolidBrush(Color.LightGreen);
                styleFirst.IsBoolType = true;
                styleFirst.Weight = 0.3;
                styleFirst.PartFont = new Font("Consolas", 20);

                var styleThird = (DividedCellFormaterInnerCellStyleBool)dividedColumnVideoInput.Styles[2];
                styleThird.ForeBrush = new SolidBrush(Color.LightCoral);
                styleThird.OppositeForeBrush = new SolidBrush(Color.LightGreen);
                styleThird.IsBoolType = true;
                styleThird.Weight = 0.3;
                styleThird.PartFont = new Font("Consolas", 20);

                // Matches the "|" separators in the VideoInput strings; the IP columns use the "#"
                // from FormatIpAddress instead.
                dividedColumnVideoInput.DivideColumnSpliter = "|";

                dividedColumns.Add(dividedColumnVideoInput);
            }

            // The On* methods invoke these events without a null check. They must therefore be
            // subscribed before the first refresh below, or a reply raising them would throw.
            this.DeviceArrivedEvent += new DeviceArrivedHandler(DeviceArrived);
            this.DeviceIpChangedEvent += new DeviceIpChangedHandler(DeviceIpChanged);
            this.DeviceLoginPasswordChangedEvent += new DeviceLoginPasswordChangedHandler(DeviceLoginPasswordChanged);
            this.DeviceRebootedEvent += new DeviceRebootedHandler(DeviceRebooted);

            timeRefreshList = new System.Windows.Forms.Timer();
            // With discoverInterval at 5 this is 5000 ms.
            timeRefreshList.Interval = 1000 * discoverInterval;
            timeRefreshList.Tick += timeRefreshList_Tick;
            timeRefreshList.Enabled = true;
            // Created before the first tick, because that tick calls SafeRunAsync, which locks and
            // adds to threadList.
            threadList = new List<Thread>();

            // The grid's handle is made first: without it InvokeRequired answers false, and
            // DataGridViewInvoke would run the replies on the presenter's threads.
            var gridHandle = dataGridView.Handle;

            // Runs one refresh at once rather than waiting a full interval. The replies are
            // marshalled to this thread, so they are handled only once it pumps messages, after
            // the constructor has finished.
            timeRefreshList_Tick(null, null);

            timerRefreshMessageState = new System.Windows.Forms.Timer();
            // Ticks every second, so a message expires between 3 and 4 s after it was set.
            timerRefreshMessageState.Interval = 1000;
            timerRefreshMessageState.Tick += timerRefreshMessageState_Tick;
            timerRefreshMessageState.Enabled = true;

            devicesWithMessageDateTime = new Dictionary<DeviceDataRow, DateTime>();
            devicesWithMessageState = new Dictionary<DeviceDataRow, string>();
            // The dictionaries are created after the first tick. On that tick the list is still
            // empty, so RemoveUnreachableDevices does not reach them yet.
            devicesMacWithSetIP = new Dictionary<string, DeviceDataRow>();

            RALROLIXLogger.WriteLog(RALROLIXLogger.RALROLIXLogLevel.Info, "Initialized");
        }
        #endregion

        /// <summary>
        /// Sets up the grid's auto-generated columns. Mono's DataGridView builds new ones whenever
        /// it binds again, so this runs again then (dataGridView_DataBindingComplete).
        /// </summary>
        private void SetUpColumns()
        {
            // Every generated column fills the free width and uses cellFont.
            foreach (DataGridViewColumn col in dataGridView.Columns)
            {
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                col.DefaultCellStyle.Font = cellFont;
            }

            // Columns["..."] gives null for a name DeviceDataRow lacks, so a renamed property
            // makes these lines throw; the State column keeps its generated header.
            dataGridView.Columns["DeviceType"].HeaderText = "Device Type";
            dataGridView.Columns["DeviceName"].HeaderText = "Device Name";
            dataGridView.Columns["IPMethod"].HeaderText = "IP Method";
            dataGridView.Columns["IPAddress"].HeaderText = "IP Address";
            dataGridView.Columns["SubnetMask"].HeaderText = "Subnet Mask";
            dataGridView.Columns["DefaultGateway"].HeaderText = "Default Gateway";
            dataGridView.Columns["MACAddress"].HeaderText = "MAC Address";
            dataGridView.Columns["LastDiscoveredTime"].HeaderText = "Last Discovered Time";
            dataGridView.Columns["DevFwVersion"].HeaderText = "FW version";
            dataGridView.Columns["DevBitrate"].HeaderText = "Bitrate";
            dataGridView.Columns["VideoInput"].HeaderText = "Video Input";


            // Twelve-hour format, for example 3:05:09 PM. The column is hidden on the next line
            // but keeps the format.
            dataGridView.Columns["LastDiscoveredTime"].DefaultCellStyle.Format = "h:mm:ss tt";

            dataGridView.Columns["LastDiscoveredTime"].Visible = false;

            try
            {
                
                // Minimum and starting widths in px, with an IP column at 140. A lookup failure
                // inside this try is logged and rethrown.
                dataGridView.Columns["DeviceType"].MinimumWidth = 60;
                dataGridView.Columns["DeviceName"].MinimumWidth = 90;
                dataGridView.Columns["IPMethod"].MinimumWidth = 60;
                dataGridView.Columns["IPAddress"].MinimumWidth = 140;
                dataGridView.Columns["SubnetMask"].MinimumWidth = 140;
                dataGridView.Columns["DefaultGateway"].MinimumWidth = 140;
                dataGridView.Columns["MACAddress"].MinimumWidth = 140;
                dataGridView.Columns["LastDiscoveredTime"].MinimumWidth = 70;
                dataGridView.Columns["State"].MinimumWidth = 60;
                dataGridView.Columns["DevFwVersion"].MinimumWidth = 90;
                dataGridView.Columns["DevBitrate"].MinimumWidth = 80;
                dataGridView.Columns["VideoInput"].MinimumWidth = 110;


                dataGridView.Columns["DeviceType"].Width = 60;
                dataGridView.Columns["DeviceName"].Width = 90;
                dataGridView.Columns["IPMethod"].Width = 70;
                dataGridView.Columns["IPAddress"].Width = 140;
                dataGridView.Columns["SubnetMask"].Width = 140;
                dataGridView.Columns["DefaultGateway"].Width = 140;
                dataGridView.Columns["MACAddress"].Width = 140;
                dataGridView.Columns["LastDiscoveredTime"].Width = 70;
                dataGridView.Columns["State"].Width = 70;
                dataGridView.Columns["DevFwVersion"].Width = 90;
                dataGridView.Columns["DevBitrate"].Width = 80;
                dataGridView.Columns["VideoInput"].Width = 110;

                
            }
            catch (Exception x)
            {
                RALROLIXLogger.WriteLog(RALROLIXLogger.RALROLIXLogLevel.Error, "Exception occured: " + x.Message);
                throw;
            }
        }

        /// <summary>
        /// Only a Reset rebuilds columns. ApplyBindingList and the count-mismatch path of
        /// UpdateBindings both cause one through ResetBindings.
        /// </summary>
        private void dataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset)
            {
                SetUpColumns();
            }
        }

        /// <summary>
        /// restores the previous device state once a temporary message has expired
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerRefreshMessageState_Tick(object sender, EventArgs e)
        {
            // The keys are gathered first, because devicesWithMessageDateTime cannot be changed
            // while it is being enumerated.
            var removeKeys = new List<DeviceDataRow>();

            foreach (var item in devicesWithMessageDateTime)
            {
                // For example, a message set at 10:00:00.5 is expired by the tick at 10:00:04, 3.5
                // s later.
                if ((DateTime.Now - item.Value).TotalSeconds > 3)
                {
                    removeKeys.Add(item.Key);
                }
            }

            foreach (var device in removeKeys)
            {
                // A "rebooting" set while a message was pending is kept, so reboot tracking
                // goes on.
                if (device.State != "rebooting")
                {
                    // Puts back the state saved by SetDeviceMessage, or "offline" if
                    // RemoveUnreachableDevices wrote that over it in the meantime.
                    device.State = devicesWithMessageState[device];
                }

                try
                {
                    devicesWithMessageDateTime.Remove(device);
                    devicesWithMessageState.Remove(device);
                }
                catch (Exception x)
                {
                    RALROLIXLogger.WriteLog(RALROLIXLogger.RALROLIXLogLevel.Error, "Exception occured: " + x.Message);
                    throw;
                }
            }

            // Pushes the restored states to the grid in one pass after all expired entries are
            // handled.
            UpdateBindings();
        }

        /// <summary>
        /// The state is saved only by the first message; a later message while one is pending keeps
        /// that saved state but restarts the 3 s by resetting the timestamp.
        /// </summary>
        private void SetDeviceMessage(DeviceDataRow device, string message)
        {
            try
            {
                if (!devicesWithMessageState.ContainsKey(device))
                {
                    devicesWithMessageState.Add(device, device.State);
                }

                device.State = message;
                devicesWithMessageDateTime[device] = DateTime.Now;
            }
            catch (Exception x)
            {
                RALROLIXLogger.WriteLog(RALROLIXLogger.RALROLIXLogLevel.Error, "Exception occured: " + x.Message);
                throw;
            }
        }

        #region View methods

        #region IMainView impementation

        /// <summary>
        /// May be called on a presenter thread. It only builds a new object and raises
        /// DeviceArrivedEvent, whose handler marshals to the grid thread.
        /// </summary>
        public void OnUpdateDevicesList(DeviceInfo device)
        {

            var item = new DeviceDataRow();
            item.IPAddress = device.ipAddress;
            item.MACAddress = device.macAddress;
            item.DefaultGateway = device.gateway;
            item.SubnetMask = device.networkMask;
            item.IPMethod = device.ipMethod;
            item.DeviceType = device.DevType;
            item.DeviceName = device.DevName;

            if (!device.DevStatus.Equals(""))
            {
                item.State = device.DevStatus;
            }
            else
            {
                item.State = "online";
            }
            item.DevFwVersion = device.DevFwVersion;
            // Appends the bank, so version "1.2" with bank "1" becomes "1.2(B.1)".
            if (!device.DevFwBank.Equals(""))
            {
                item.DevFwVersion += "(B." + device.DevFwBank + ")";
            }
            // Without an interface, VideoInput is left unset. A first signal status of "locked" in
            // any case is written as "off", and any other value as "on".
            if (!device.DevInterface.Equals(""))
            {
                if (device.DevNoOfChannels.Equals("2"))
                {
                    item.VideoInput = "|" + (device.DevSignalStatus1.Equals("locked", StringComparison.OrdinalIgnoreCase) ? "off" : "on") + "|" + device.DevInterface + "1|" + (device.DevSignalStatus2.Equals("locked", StringComparison.OrdinalIgnoreCase) ? "off" : "on")+ "|" + device.DevInterface +"2|.";
                }
                else
                {
                    // One channel: the last two parts are single spaces, so the painter still gets
                    // four parts, for example "|on|X| | |.".
                    item.VideoInput = "|" + (device.DevSignalStatus1.Equals("locked", StringComparison.OrdinalIgnoreCase) ? "off" : "on") + "|" + device.DevInterface + "| | |.";
                }
            }

            // With a channel count, "a | b" is produced only for exactly 2 channels and a
            // non-empty first bitrate. Any other count gives the first bitrate. int.Parse runs
            // only when the first bitrate is non-empty, and throws on a non-numeric count.
            if (!device.DevNoOfChannels.Equals(""))
            {
                if (!device.DevBitrate1.Equals("") && int.Parse(device.DevNoOfChannels) == 2)
                {
                    // For example, bitrates "4000" and "3000" show as "4000 | 3000".
                    item.DevBitrate = device.DevBitrate1 + " | " + device.DevBitrate2;
                }
                else
                {
                    item.DevBitrate = device.DevBitrate1;
                }
            }
            else
            {
                item.DevBitrate = device.DevBitrate1;
            }

            

            // Raised on the caller's thread; DeviceArrived moves the work to the grid's thread.
            DeviceArrivedEvent(item);

            
            
        }

        public void OnIpChanged(string oldIp, string newIp)
        {
            // Forwarded as an event; DeviceIpChanged does the lookup on the grid's thread.
            DeviceIpChangedEvent(oldIp, newIp);
        }

        public void OnLoginAndPasswordChanged(string unitIp)
        {
            DeviceLoginPasswordChangedEvent(unitIp);
        }

        public void OnDeviceRebooted(string unitIp)
        {
            DeviceRebootedEvent(unitIp);
        }

        /// <summary>
        /// Status text from the presenter is ignored here; statusLabel is never changed by this
        /// form.
        /// </summary>
        public void OnStatusChanged(string status)
        {
        }

        /// <summary>
        /// Shows the box on the calling thread, without going through DataGridViewInvoke as the
        /// other callbacks do.
        /// </summary>
        public void OnFailResponse(string message)
        {
            try
            {
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception x)
            {
                RALROLIXLogger.WriteLog(RALROLIXLogger.RALROLIXLogLevel.Error, "Exception occured: " + x.Message);
                throw;
            }
        }
        #endregion

        #endregion

        #region dataGridView methods
        /// <summary>
        /// refresh device list in time inteval
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timeRefreshList_Tick(object sender, EventArgs e)
        {
            // False: only stale rows are marked or dropped; the list is not cleared.
            RefreshList(false);
        }

        /// <summary>
        /// Sets "rebooting" directly, not as a message, so the one-second timer never reverts it.
        /// RemoveUnreachableDevices drops the row 60 s after its last discovery, and
        /// AddOrUpdateDevice keeps it rebooting while it is rediscovered within 15 s.
        /// </summary>
        private void RebootSelectedDevices()
        {
            foreach (DataGridViewRow row in dataGridView.SelectedRows)
            {
                var device = row.DataBoundItem as DeviceDataRow;

                device.State = "rebooting";

                // send but don't wait for result in gui thread
                SafeRunAsync(() => presenter.RebootSingleDevice(device.IPAddress));
            }

            UpdateBindings();
        }

        /// <summary>
        /// Acts on the first selected row only; setIPToolStripMenuItem_Click lets it run only when
        /// exactly one row is selected.
        /// </summary>
        private void SetDeviceIp(bool useDHCP, string deviceIP, string newIp, string netMask, string gateway)
        {
            // deviceIP is the address the request is sent to; newIp, netMask and gateway are the
            // values requested.
            var row = dataGridView.SelectedRows[0];
            var device = row.DataBoundItem as DeviceDataRow;

            SetDeviceMessage(device, "changing IP address");

            // write down for placing back
            devicesMacWithSetIP[device.MACAddress] = useDHCP ? null : new DeviceDataRow() { IPAddress = newIp, SubnetMask = netMask, DefaultGateway = gateway};

            // send but don't wait for result in gui thread
            SafeRunAsync(() =>
                {
                    if (useDHCP)
                    {
                        presenter.SetIpWithDHCP(deviceIP);
                    }
                    else
                    {
                        presenter.SetIp(deviceIP, newIp, netMask, gateway);
                    }
                });

            UpdateBindings();
        }

        /// <summary>
        /// Every selected row gets the same username and password, even though the dialog was
        /// filled from the first row's IP.
        /// </summary>
        private void SetDevicesUserNamePassword(string username, string password)
        {
            foreach (DataGridViewRow row in dataGridView.SelectedRows)
            {
                var device = row.DataBoundItem as DeviceDataRow;

                SetDeviceMessage(device, "changing username and password");

                // send but don't wait for result in gui thread
                SafeRunAsync(() => presenter.SetUsernameAndPassword(device.IPAddress, username, password));
            }

            UpdateBindings();
        }

        /// <summary>
        /// Shows "blink" on each selected row for about 3 s while the request is sent.
        /// </summary>
        private void ToggleDevicePowerLed()
        {
            foreach (DataGridViewRow row in dataGridView.SelectedRows)
            {
                var device = row.DataBoundItem as DeviceDataRow;

                SetDeviceMessage(device, "blink");

                // send but don't wait for result in gui thread
                SafeRunAsync(() => presenter.ToggleDevicePowerLed(device.IPAddress));
            }

            UpdateBindings();
        }
        #endregion

        #region Full/Filtered device list function
        /// <summary>
        /// called when device list changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void devicesListFull_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Raised on every change to the full list, including replacements by
            // AddOrUpdateDevice, so the count stays current.
            devicesCountLabel.Text = devicesListFull.Count.ToString();
        }

        /// <summary>
        /// A user refresh clears the list outright. A timer refresh marks rows as offline, or drops
        /// rows that have been rebooting for too long.
        /// </summary>
        private void RemoveUnreachableDevices(bool isInvokedByUser)
        {
            if (isInvokedByUser)
            {
                // remove devices without dicover check
                int total = devicesListFull.Count;
                // Always removes index 0, because every removal shifts the rest down; total is
                // read first, since Count shrinks.
                for (int i = 0; i < total; ++i)
                {
                    RemoveDevice(devicesListFull[0]);
                }
            }
            else
            {
                for (int i = 0; i < devicesListFull.Count; ++i)
                {
                    // Measured from the last discovery. With interval 5, a row last seen 16 s ago
                    // is past the 15 s limit and is marked offline.
                    double elapsed = (DateTime.Now - devicesListFull[i].LastDiscoveredTime).TotalSeconds;

                    if (devicesListFull[i].State != "rebooting")
                    {
                        // mark devices without dicover as offline
                        if (elapsed > 3 * discoverInterval)
                        {
                            devicesListFull[i].State = "offline";
                            // Also overwrites the saved state, so a message still pending expires
                            // to "offline" instead of the state saved before it.
                            devicesWithMessageState[devicesListFull[i]] = "offline";
                        }
                    }
                    else
                    {
                        // remove rebooting devices after timeout
                        if (elapsed > 60)
                        {
                            RemoveDevice(devicesListFull[i]);
                            // Steps back so the row that moved into index i is not skipped.
                            --i;
                        }
                    }
                }

                UpdateBindings();
            }
        }
        #endregion

        #region devices list events

        #region RerfreshDeviceList button events
        private void RefreshDeviceListButton_Click(object sender, EventArgs e)
        {
            RefreshList(true);
        }

        /// <summary>
        /// Pruning runs on the grid's thread, inline when called from a timer tick or a click.
        /// Discovery then runs on a worker thread, and its replies come back through
        /// DeviceArrivedEvent.
        /// </summary>
        private void RefreshList(bool isInvokedByUser)
        {
            DataGridViewInvoke((() =>
                {
                    RemoveUnreachableDevices(isInvokedByUser);
                }));

            SafeRunAsync(() => presenter.RefreshDeviceList());
        }

        /// <summary>
        /// Runs discovery on the calling thread and waits for it, unlike RefreshList.
        /// </summary>
        public void GetDevices()
        {
            presenter.RefreshDeviceList();
        }
        #endregion
        #endregion

        #region UpdateDeviceList events
        public event DeviceArrivedHandler DeviceArrivedEvent;

        private void DeviceArrived(DeviceDataRow device)
        {
            // Adding to the bound lists changes the grid, so it must happen on the grid's thread.
            DataGridViewInvoke(() =>
                {
                    AddDevice(device);
                });
        }

        /// <summary>
        /// Searches the full list whatever the filter, compares the exact strings, returns the
        /// first match and returns null when nothing matches.
        /// </summary>
        private DeviceDataRow GetDeviceByIp(string unitIp)
        {
            foreach (var row in devicesListFull)
            {
                if (row.IPAddress.Equals(unitIp))
                {
                    return row;
                }
            }

            return null;
        }
        #endregion
        #region device ipchanged events (notify IP changed from old Ip to new one)
        public event DeviceIpChangedHandler DeviceIpChangedEvent;

        private void DeviceIpChanged(string oldIp, string newIp)
        {
            DataGridViewInvoke(() =>
                                   {
                                       // Looked up by the old IP, so this must run before any
                                       // other code changes that row's address.
                                       var device = GetDeviceByIp(oldIp);

                                       if (device != null)
                                       {
                                           device.IPAddress = newIp;

                                           // Shows "IP changed" for about 3 s; the state saved
                                           // earlier by SetDeviceIp's message is kept.
                                           SetDeviceMessage(device, "IP changed");
                                           try
                                           {
                                               // Only a static request recorded for this MAC
                                               // replaces the reported address with the requested
                                               // one, and adds the mask and gateway; DHCP requests
                                               // are stored as null and skip this.
                                               if (devicesMacWithSetIP.ContainsKey(device.MACAddress) && devicesMacWithSetIP[device.MACAddress] != null)
                                               {
                                                   device.IPAddress = devicesMacWithSetIP[device.MACAddress].IPAddress;
                                                   device.SubnetMask = devicesMacWithSetIP[device.MACAddress].SubnetMask;
                                                   device.DefaultGateway = devicesMacWithSetIP[device.MACAddress].DefaultGateway;
                                               }
                                           }
                                           catch (Exception x)
                                           {
                                               RALROLIXLogger.WriteLog(RALROLIXLogger.RALROLIXLogLevel.Error, "Exception occured: " + x.Message);
                                               throw;
                                           }

                                           UpdateBindings();
                                       }
                                   });
        }
        #endregion
        #region device loginpasswordchanged events (notify that changer for IP address has changed login/password)
        public event DeviceLoginPasswordChangedHandler DeviceLoginPasswordChangedEvent;

        private void DeviceLoginPasswordChanged(string unitIp)
        {
            DataGridViewInvoke(() =>
                                   {
                                       var device = GetDeviceByIp(unitIp);

                                       if (device != null)
                                       {
                                           // Shows "login/password changed" for about 3 s, then
                                           // the previous state comes back.
                                           SetDeviceMessage(device, "login/password changed");
                                           UpdateBindings();
                                       }
                                   });
        }
        #endregion
        #region device rebooted events (signals that device is offline for some time (unknown))
        public event DeviceRebootedHandler DeviceRebootedEvent;

        private void DeviceRebooted(string unitIp)
        {
            DataGridViewInvoke(() =>
                                   {
                                       var device = GetDeviceByIp(unitIp);

                                       if (device != null)
                                       {
                                           // Set directly rather than as a message, so reboot
                                           // tracking in RemoveUnreachableDevices and
                                           // AddOrUpdateDevice takes over.
                                           device.State = "rebooting";
                                           UpdateBindings();
                                       }
                                   });
        }
        #endregion

        #region Events

        #region Context Menu events
        private void addDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void rebootToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The second button, No, is the default, so pressing Enter does not reboot. The text
            // is singular for exactly one row.
            if (MessageBox.Show(dataGridView.SelectedRows.Count == 1 ? "Are you sure you want to reboot the selected device?" : "Are you sure you want to reboot the selected devices?", "Reboot", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                RebootSelectedDevices();
            }
        }

        /// <summary>
        /// Removes from both lists. A device still answering is added back by the next discovery,
        /// because AddOrUpdateDevice adds unknown MACs.
        /// </summary>
        private void removeFromListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridView.SelectedRows)
            {
                var device = row.DataBoundItem as DeviceDataRow;
                RemoveDevice(device);
            }
        }

        private void setIPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Zero or several selected rows both get the message, so SetDeviceIp can rely on
            // exactly one selection.
            if (dataGridView.SelectedRows.Count != 1)
            {
                MessageBox.Show("Multidevice setIp is not supported yet. Select one device");
                return;
            }

            var device = dataGridView.SelectedRows[0].DataBoundItem as DeviceDataRow;

            var form = new SetDeviceIPForm(device.IPAddress);
            // DHCP is detected only by the exact string "DHCP".
            form.IsDHCP = device.IPMethod == "DHCP";
            form.DeviceIP = device.IPAddress;
            form.IPAddress = device.IPAddress;
            form.SubnetMask = device.SubnetMask;
            form.DefaultGateway = device.DefaultGateway;

            try
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    SetDeviceIp(form.IsDHCP, form.DeviceIP, form.IPAddress, form.SubnetMask, form.DefaultGateway);
                }
            }
            catch (Exception x)
            {
                RALROLIXLogger.WriteLog(RALROLIXLogger.RALROLIXLogLevel.Error, "Exception occured: " + x.Message);
                throw;
            }
        }

        private void setWebInterfaceUserPasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView.SelectedRows.Count == 0)
            {
                return;
            }

            // The dialog shows the first selected row's IP, but SetDevicesUserNamePassword applies
            // the result to all selected rows.
            var device = dataGridView.SelectedRows[0].DataBoundItem as DeviceDataRow;

            var form = new WebInterfaceCredentialsForm();
            form.DeviceIPAddress = device.IPAddress;

            try
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    SetDevicesUserNamePassword(form.Username, form.Password);
                }
            }
            catch (Exception x)
            {
                RALROLIXLogger.WriteLog(RALROLIXLogger.RALROLIXLogLevel.Error, "Exception occured: " + x.Message);
                throw;
            }
        }

        private void launchWebBrowserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens one page per selected row, addressed by the row's IP over plain HTTP.
                foreach (DataGridViewRow row in dataGridView.SelectedRows)
                {
                    var device = row.DataBoundItem as DeviceDataRow;
                    OpenWebPage("http://" + device.IPAddress);
                }
            }
            catch (Exception x)
            {
                RALROLIXLogger.WriteLog(RALROLIXLogger.RALROLIXLogLevel.Error, "Exception occured: " + x.Message);
                throw;
            }
        }
        #endregion

        #region ToolStrip events
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing raises MainForm_FormClosing, which ends the process.
                Close();
            }
            catch (Exception x)
            {
                RALROLIXLogger.WriteLog(RALROLIXLogger.RALROLIXLogLevel.Error, "Exception occured: " + x.Message);
                throw;
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                new AboutForm().ShowDialog();
            }
            catch (Exception x)
            {
                RALROLIXLogger.WriteLog(RALROLIXLogger.RALROLIXLogLevel.Error, "Exception occured: " + x.Message);
                throw;
            }
        }

        private void managementSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = new AdavncedManagmentSettingsForm();
            form.InterfacesList = presenter.GetAvailableNetworkInterfaces();
            // Both values are in milliseconds; discoverInterval is derived from the new one below.
            form.RefreshInterval = timeRefreshList.Interval;
            form.IsAllWiredSelected = presenter.useAllInerfaces;
            if (!presenter.useAllInerfaces)
            {
                form.SelectedInterface = presenter.currentInterface;
            }

            try
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // "All wired" takes priority. If it is off and no interface is chosen, the
                    // interface setting stays as it was.
                    if (form.IsAllWiredSelected)
                    {
                        presenter.useAllInerfaces = true;
                    }
                    else if (form.SelectedInterface != null)
                    {
                        presenter.useAllInerfaces = false;
                        presenter.currentInterface = form.SelectedInterface;
                    }

                    timeRefreshList.Interval = form.RefreshInterval;
                    // Integer division, so 7500 ms gives 7 s and an offline limit of 21 s.
                    discoverInterval = form.RefreshInterval / 1000;
                }
            }
            catch (Exception x)
            {
                RALROLIXLogger.WriteLog(RALROLIXLogger.RALROLIXLogLevel.Error, "Exception occured: " + x.Message);
                throw;
            }
        }
        #endregion

        
        #region filter gropubox events
        private void UpdateFilter()
        {
            // Guards against calls from filter events raised before the constructor has created
            // the lists.
            if (devicesListFull == null || devicesListFiltered == null)
            {
                return;
            }

            if (ipAddressFilterCheckBox.Checked || deviceTypeFilterCheckBox.Checked)
            {
                // Rebuilt from scratch from the full list each time, so filtered rows are the same
                // objects as full ones.
                devicesListFiltered.Clear();

                foreach (var device in devicesListFull)
                {
                    if (IsDeviceMatchFilter(device))
                    {
                        devicesListFiltered.Add(device);
                    }
                }

                isFilterEnabled = true;
                // Rebinding causes a Reset, which rebuilds the columns through
                // dataGridView_DataBindingComplete.
                ApplyBindingList(devicesListFiltered);
            }
            else
            {
                isFilterEnabled = false;
                ApplyBindingList(devicesListFull);
            }
        }

        private IPAddress ConvertStringToIpAddress(string ipAddressString)
        {
            try { 
            IPAddress parsedIpAddress;

            if (IPAddress.TryParse(ipAddressString, out parsedIpAddress))
            {
                return parsedIpAddress;
            }
            return new IPAddress(0);
            }
            catch (Exception x)
            {
                RALROLIXLogger.WriteLog(RALROLIXLogger.RALROLIXLogLevel.Error, "Exception occured: " + x.Message);
                throw;
            }
        }

        private uint ConvertIpAddressToUInt(IPAddress address)
        {
            try { 
            var bytes = address.GetAddressBytes();
            bytes = bytes.Reverse().ToArray();

            return BitConverter.ToUInt32(bytes, 0);
            }
            catch (Exception x)
            {
                RALROLIXLogger.WriteLog(RALROLIXLogger.RALROLIXLogLevel.Error, "Exception occured: " + x.Message);
                throw;
            }
        }

        private bool IsDeviceMatchFilter(DeviceDataRow device)
        {
            bool ipMatch = true;
            bool typeMatch = true;

            if (ipAddressFilterCheckBox.Checked)
            {
                var filterFrom = ConvertStringToIpAddress(ipAddressControlFrom.Text);
                var filterTo = ConvertStringToIpAddress(ipAddressControlTo.Text);

                var deviceIp = ConvertStringToIpAddress(device.IPAddress);

                ipMatch = ConvertIpAddressToUInt(deviceIp) >= ConvertIpAddressToUInt(filterFrom) && ConvertIpAddressToUInt(deviceIp) <= ConvertIpAddressToUInt(filterTo);
            }

            if (deviceTypeFilterCheckBox.Checked)
            {
                // Compared case-insensitively with the combo box text, "Encoder" or "Decoder"; a
                // criterion whose box is unchecked counts as a match.
                typeMatch = deviceTypeComboBox.Text.ToLower() == device.DeviceType.ToLower();
            }

            return ipMatch && typeMatch;
        }
        #endregion

        #region Devices list function
        private void ApplyBindingList(SortableBindingList<DeviceDataRow> list)
        {
            try
            {
                // Each call wraps the list in a new BindingSource. ResetBindings then raises a
                // Reset, which DataBindingComplete answers by setting up the columns again.
                dataGridView.DataSource = new BindingSource(list, null);
                list.ResetBindings();
            }
            catch (Exception x)
            {
                RALROLIXLogger.WriteLog(RALROLIXLogger.RALROLIXLogLevel.Error, "Exception occured: " + x.Message);
                throw;
            }
        }

        private void AddOrUpdateDevice(SortableBindingList<DeviceDataRow> list, DeviceDataRow device)
        {
            try
            {
                // Rows are matched by MAC address, so a device whose IP has changed updates its
                // existing row.
                var found = (from d in list where d.MACAddress.Equals(device.MACAddress) select d).FirstOrDefault();
                if (found == null)
                {
                    device.LastDiscoveredTime = DateTime.Now;
                    device.State = "online";
                    list.Add(device);
                }
                else
                {
                    // The arriving object replaces the stored one at the same index, so the row
                    // keeps its position in the grid.
                    int index = list.IndexOf(found);

                    // A row in "rebooting" stays rebooting if it is rediscovered within 15 s of
                    // its stored LastDiscoveredTime. After that it comes back online. Until then the
                    // arriving row keeps the stored time, so the 15 s do not start again.
                    if (list[index].State == "rebooting")
                    {
                        // For example, with a reboot last seen at 10:00:00: a reply at 10:00:10
                        // stays rebooting and keeps that time; a reply at 10:00:20 brings the row
                        // back online.
                        if ((DateTime.Now - list[index].LastDiscoveredTime).TotalSeconds < 15)
                        {
                            device.LastDiscoveredTime = list[index].LastDiscoveredTime;
                            device.State = "rebooting";
                        }
                        else
                        {
                            device.State = "online";
                        }
                    }
                    else
                    {
                        // An ordinary rediscovery resets the timestamp used by the offline check
                        // in RemoveUnreachableDevices.
                        device.LastDiscoveredTime = DateTime.Now;
                        device.State = "online";
                    }

                    list[index] = device;
                }
            }
            catch (Exception x)
            {
                RALROLIXLogger.WriteLog(RALROLIXLogger.RALROLIXLogLevel.Error, "Exception occured: " + x.Message);
                throw;
            }
        }

        private void AddDevice(DeviceDataRow device)
        {
            // 24-hour time of the latest reply, unlike the hidden column's 12-hour format.
            LastDiscoveredTimeLabel.Text = DateTime.Now.ToString("HH:mm:ss");
          

            // The full list is updated first, because the filtered call below reuses the same
            // device object and its state.
            AddOrUpdateDevice(devicesListFull, device);

            if (IsDeviceMatchFilter(device))
            {
                AddOrUpdateDevice(devicesListFiltered, device);
            }
            else
            {
                try
                {
                    // A device that no longer matches, for example after an IP change out of
                    // range, is taken off the filtered list.
                    var found = (from d in devicesListFiltered where d.MACAddress.Equals(device.MACAddress) select d).FirstOrDefault();
                    if (found != null)
                    {
                        devicesListFiltered.Remove(found);
                    }
                }
                catch (Exception x)
                {
                    RALROLIXLogger.WriteLog(RALROLIXLogger.RALROLIXLogLevel.Error, "Exception occured: " + x.Message);
                    throw;
                }
            }
        }


        private void RemoveDevice(DeviceDataRow device)
        {
            // Remove returns false without throwing when the row is not in a list, so it can be
            // called for rows that were never filtered.
            devicesListFull.Remove(device);

            try
            {
                devicesListFiltered.Remove(device);
            }
            catch (Exception x)
            {
                RALROLIXLogger.WriteLog(RALROLIXLogger.RALROLIXLogLevel.Error, "Exception occured: " + x.Message);
                throw;
            }
        }



        /// <summary>
        /// Refreshes the bound rows without losing the user's selection, which is kept by MAC
        /// address rather than by row index.
        /// </summary>
        private void UpdateBindings()
        {
            // save MAC selected rows
            var selectedRows = new List<string>();
            foreach (DataGridViewRow row in dataGridView.SelectedRows)
            {
                selectedRows.Add((row.DataBoundItem as DeviceDataRow).MACAddress);
            }

            var currentList = devicesListFull;
            if (isFilterEnabled)
            {
                currentList = devicesListFiltered;
            }
            // With equal counts, row i is taken to be bound to item i. Each item is passed to
            // CopyTo with that row's bound object, and the grid is repainted without rebinding.
            if (currentList.Count == dataGridView.Rows.Count)
            {
                for (int i = 0; i < currentList.Count; ++i)
                {
                    currentList[i].CopyTo(dataGridView.Rows[i].DataBoundItem as DeviceDataRow);
                }

                dataGridView.Invalidate();
            }
            else
            {
                // On a count mismatch the whole list is rebound, which rebuilds the rows and,
                // through the Reset, the columns.
                currentList.ResetBindings();
            }

            // restore MAC selected rows
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                // Rows whose MAC was selected before are selected again; other rows are left as
                // they are.
                if (selectedRows.Contains((row.DataBoundItem as DeviceDataRow).MACAddress))
                {
                    row.Selected = true;
                }
            }
        }
        #endregion

        #region CellFormatting for ip addresses and statuses
        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The three address columns get the "#"-separated text that their DividedCellFormater
            // splits into four sub-cells; an unparsable address shows as "#0#0#0#0#.".
            if (e.ColumnIndex == ColumnIndex("IPAddress") ||
                e.ColumnIndex == ColumnIndex("SubnetMask") ||
                e.ColumnIndex == ColumnIndex("DefaultGateway"))
            {
                var unformattedAddress = (string)e.Value;
                var address = ConvertStringToIpAddress(unformattedAddress);

                e.Value = FormatIpAddress(address);
            }

            if (e.ColumnIndex == ColumnIndex("State"))
            {
                // Green for "online", coral for "offline", and white for every other text, such as
                // messages and "rebooting".
                if (e.Value as string == "online")
                {
                    e.CellStyle.BackColor = Color.LightGreen;
                }
                else if (e.Value as string == "offline")
                {
                    e.CellStyle.BackColor = Color.LightCoral;
                }
                else
                {
                    e.CellStyle.BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// split address to 4 paart with columns separator to divide cell to sub cells
        /// </summary>
        /// <param name="address">inout address is 4 length parted</param>
        /// <returns></returns>
        private string FormatIpAddress(IPAddress address)
        {
            var bytes = address.GetAddressBytes();
            try { 
            return String.Format("{0}{1}{0}{2}{0}{3}{0}{4}{0}.", devideColumnSpliter, bytes[0], bytes[1], bytes[2], bytes[3]);
            }
            catch (Exception x)
            {
                RALROLIXLogger.WriteLog(RALROLIXLogger.RALROLIXLogLevel.Error, "Exception occured: " + x.Message);
                throw;
            }
        }
        #endregion

        #region misc
        /// <summary>
        /// Runs a presenter call on a new thread so the UI thread never blocks on network I/O.
        /// Running threads are tracked in threadList under its lock. Exceptions are logged, not
        /// rethrown: one left unhandled on the worker thread would end the program.
        /// </summary>
        private void SafeRunAsync(Action action)
        {
            var thread = new Thread(() =>
                {
                    try
                    {
                        action();
                    }
                    catch (Exception x)
                    {
                        RALROLIXLogger.WriteLog(RALROLIXLogger.RALROLIXLogLevel.Error, "Exception occured: " + x.Message);
                    }
                    finally
                    {
                        lock (threadList)
                        {
                            threadList.Remove(Thread.CurrentThread);
                        }
                    }
                });

            // The thread is added before Start, so the Remove in its finally block can never run
            // before this Add.
            lock (threadList)
            {
                threadList.Add(thread);
            }

            thread.Start();
        }

        private void DataGridViewInvoke(Action action)
        {
            // From another thread, Invoke calls this method again on the grid's thread and waits
            // for it, so the caller blocks until the action is done.
            if (dataGridView.InvokeRequired)
            {
                var act = new Action<Action>(DataGridViewInvoke);
                dataGridView.Invoke(act, action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Mirrors the lowercase state strings the rest of the form compares against.
        /// </summary>
        private enum DeviceState
        {
            Rebooting,
            Online,
            Offline
        }

        /// <summary>
        /// Maps the enum to those strings and refreshes the grid; any other value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void SetDeviceState(DeviceDataRow device, DeviceState state)
        {
            switch (state)
            {
                case DeviceState.Rebooting:
                    device.State = "rebooting";
                    break;

                case DeviceState.Online:
                    device.State = "online";
                    break;

                case DeviceState.Offline:
                    device.State = "offline";
                    break;

                default:
                    throw new ArgumentOutOfRangeException("state");
            }

            UpdateBindings();
        }
        #endregion
        #endregion

        #region Widgets events
        private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Opens the first selected row's web page, which after a plain double click is the
                // clicked row.
                if (dataGridView.SelectedRows.Count > 0)
                {
                    var device = dataGridView.SelectedRows[0].DataBoundItem as DeviceDataRow;
                    OpenWebPage("http://" + device.IPAddress);
                }
            }
            catch (Exception x)
            {
                RALROLIXLogger.WriteLog(RALROLIXLogger.RALROLIXLogLevel.Error, "Exception occured: " + x.Message);
                throw;
            }
        }

        private void FilterControlFrom_TextChanged(object sender, EventArgs e)
        {
            // Shared by every filter control, so any change to a checkbox, the combo box or an IP
            // box rebuilds the filter.
            UpdateFilter();
        }
        #endregion

        private void MainForm_Click(object sender, EventArgs e)
        {

        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            timeRefreshList.Enabled = false;
            // Killing the process also ends SafeRunAsync threads still waiting on the network;
            // they are not background threads and would otherwise keep the process alive.
            Process.GetCurrentProcess().Kill();
        }

        private void locateToggleBlinkLEDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts on every selected row.
            ToggleDevicePowerLed();
        }

        // draw device grid (multi-lined column)
        private void dataGridView_Paint(object sender, PaintEventArgs e)
        {
            // Runs after the grid has painted, so each formatter draws its sub-cells over the cell
            // text.
            foreach (var item in dividedColumns)
            {
                item.Redraw(sender as DataGridView, e.Graphics);
            }
        }

        private static void OpenWebPage(string url)
        {
            try
            {
                // Opening a URL this way relies on the system's registered handler; the fallback
                // below is used when that fails with Win32Exception.
                Process.Start(url);
            }
            catch (Win32Exception)
            {
                // Debian's Mono 6.8 does not hand a URL to the desktop's opener itself.
                Process.Start("xdg-open", url);
            }
        }

        /// <summary>
        /// Gives -1 for a missing column, and no column has that index, so the comparisons in
        /// dataGridView_CellFormatting then just do not match.
        /// </summary>
        private int ColumnIndex(string name)
        {
            // Mono raises CellFormatting while it rebinds the grid, after the named column is gone.
            return dataGridView.Columns.Contains(name) ? dataGridView.Columns[name].Index : -1;
        }
    }
}
