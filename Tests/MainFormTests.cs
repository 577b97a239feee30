/*
 * Drives the main window through its real event handlers against the device table held by
 * RunningProgram, one scenario per test: discovery timing, state aging, filtering, sorting and
 * every menu command. Private controls, fields and handlers are reached by name through Field,
 * Call and Click, so renaming one in MainForm breaks these tests. Dialogs are answered by
 * WhenShown or AnswerMessageBox, registered before the click that opens them, and background
 * results are awaited by pumping messages with PumpUntil or for a set time with Pump. The asserts
 * show record fields 0 to 4 as address, mask, MAC, gateway and Static or DHCP, 16 and 17 as web
 * user and password, and 18 as LED state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IPAddressControlLib;
using RALROLIXPresenter.Presenters;
using Xunit;
using static CallaLor.Tests.RunningProgram;

namespace CallaLor.Tests
{
    /// <summary>
    /// The jobs of the window, through MainForm, the Presenter and the RALROLIXManager stand-in
    /// as the program joins them.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// Returns device names in the order of the grid's bound rows, so asserts on it check
        /// membership and the current filter and sort order together.
        /// </summary>
        private static string[] Names(RunningProgram program)
        {
            return program.Rows().Select(row => row.DeviceName).ToArray();
        }

        /// <summary>
        /// Three devices are listed as soon as the window starts, before any timer tick; the count
        /// label follows, and the time label must be two-digit hours, minutes and seconds.
        /// </summary>
        [Fact]
        public void Start_discovers_every_device_at_once_and_then_every_five_seconds()
        {
            using (var program = new RunningProgram())
            {
                Assert.Equal("ZALRALIO Management Tool", program.Form.Text);
                Assert.Equal(new[] { "Studio-A", "Lobby", "Wall-1" }, Names(program));
                Assert.Equal("3", program.Field<Label>("devicesCountLabel").Text);
                Assert.Matches(@"^\d\d:\d\d:\d\d$", program.Field<Label>("LastDiscoveredTimeLabel").Text);

                DeviceDataRow studio = program.Row("Studio-A");
                Assert.Equal("online", studio.State);
                Assert.Equal("4.1(B.2)", studio.DevFwVersion);
                Assert.Equal("8000 | 6000", studio.DevBitrate);
                Assert.Equal("|off|SDI1|on|SDI2|.", studio.VideoInput);
                Assert.Equal("3.7", program.Row("Lobby").DevFwVersion);
                Assert.Equal("|off|HDMI| | |.", program.Row("Lobby").VideoInput);

                Color stateColor = Color.Empty;
                // CellFormatting fires while FormattedValue is read, so this handler keeps the
                // back color of the last cell formatted; the State cell is read last, so the color
                // is its own.
                program.Grid.CellFormatting += (sender, e) => stateColor = e.CellStyle.BackColor;
                DataGridViewRow row = program.Grid.Rows[0];
                // Row 0 is Studio-A; the address columns show formatted text that differs from the
                // dotted form stored in the row object.
                Assert.Equal("#192#168#1#20#.", row.Cells["IPAddress"].FormattedValue);
                Assert.Equal("#255#255#255#0#.", row.Cells["SubnetMask"].FormattedValue);
                Assert.Equal("#192#168#1#1#.", row.Cells["DefaultGateway"].FormattedValue);
                Assert.Equal("online", row.Cells["State"].FormattedValue);
                Assert.Equal(Color.LightGreen, stateColor);

                // Toggling the address filter changes the listed rows, and the header text, the
                // hidden LastDiscoveredTime column and the 140-pixel minimum width must hold after
                // each toggle.
                Action columnsAreSetUp = () =>
                {
                    Assert.Equal("IP Address", program.Grid.Columns["IPAddress"].HeaderText);
                    Assert.False(program.Grid.Columns["LastDiscoveredTime"].Visible);
                    Assert.True(program.Grid.Columns["IPAddress"].Width >= 140);
                };
                columnsAreSetUp();
                program.Field<CheckBox>("ipAddressFilterCheckBox").Checked = true;
                columnsAreSetUp();
                program.Field<CheckBox>("ipAddressFilterCheckBox").Checked = false;
                columnsAreSetUp();

                // 5000 ms is the default five-second interval; the device added next appears with
                // no manual tick, so the timer itself must run discovery.
                Assert.Equal(5000, program.Field<Timer>("timeRefreshList").Interval);
                program.AddToTable("192.168.1.22;255.255.255.0;00:1A:2B:3C:4D:04;192.168.1.1;Static;Encoder;Studio-B;SDI;1;4.1;;;locked;;3000;;admin;admin;off");
                PumpUntil(() => program.Grid.Rows.Count == 4);

                // This record's channel count is not a number; after a forced tick, once every
                // discovery thread has left threadList, the grid still has four rows, so the
                // record is not listed.
                program.AddToTable("192.168.1.23;255.255.255.0;00:1A:2B:3C:4D:05;192.168.1.1;Static;Encoder;Odd;SDI;two;4.1;;;locked;;3000;;admin;admin;off");
                program.Call("timeRefreshList_Tick", null, EventArgs.Empty);
                PumpUntil(() => program.Field<System.Collections.Generic.List<System.Threading.Thread>>("threadList").Count == 0);
                Assert.Equal(4, program.Grid.Rows.Count);
            }
        }

        /// <summary>
        /// The asserts read field 8 as the channel count and fields 14 and 15 as the two bitrates:
        /// NoCount has no count and keeps its lone 2500, while NoFirstRate has two channels but an
        /// empty first rate and so gets an empty bitrate. NoCount, with neither input nor count,
        /// also gets empty video input text.
        /// </summary>
        [Fact]
        public void Bitrate_is_joined_only_for_two_channels_and_a_first_bitrate()
        {
            using (var program = new RunningProgram(
                "10.0.0.1;255.0.0.0;00:00:00:00:00:11;10.0.0.254;Static;Encoder;NoCount;;;1.0;;;;;2500;;u;p;off",
                "10.0.0.2;255.0.0.0;00:00:00:00:00:12;10.0.0.254;Static;Encoder;NoFirstRate;SDI;2;1.0;;;locked;locked;;900;u;p;off"))
            {
                Assert.Equal("4000", program.Row("Lobby").DevBitrate);
                Assert.Equal("", program.Row("Wall-1").DevBitrate);
                Assert.Equal("2500", program.Row("NoCount").DevBitrate);
                Assert.Equal("", program.Row("NoCount").VideoInput);
                Assert.Equal("", program.Row("NoFirstRate").DevBitrate);
            }
        }

        /// <summary>
        /// Wall-1 leaves the table first, so a refresh that only merged new results would still
        /// show three rows; two rows and a new Studio-A row object prove the list was emptied and
        /// rebuilt.
        /// </summary>
        [Fact]
        public void Refresh_empties_the_list_and_fills_it_again()
        {
            using (var program = new RunningProgram())
            {
                DeviceDataRow before = program.Row("Studio-A");
                program.RemoveFromTable("Wall-1");

                // PerformClick runs the button's handler as a user click would.
                program.Field<Button>("RefreshDeviceListButton").PerformClick();

                PumpUntil(() => program.Grid.Rows.Count == 2);
                Assert.Equal(new[] { "Studio-A", "Lobby" }, Names(program));
                Assert.NotSame(before, program.Row("Studio-A"));
            }
        }

        /// <summary>
        /// With the five-second interval, three intervals are 15 s: Wall-1, last seen 14 s ago,
        /// stays online, and at 16 s it turns offline. A rebooting Lobby is kept at 59 s and
        /// dropped at 61 s. Both are taken out of the table first so that the tick cannot
        /// rediscover them and reset their times.
        /// </summary>
        [Fact]
        public void Silent_devices_turn_offline_after_three_intervals_and_rebooting_ones_leave_after_sixty_seconds()
        {
            using (var program = new RunningProgram())
            {
                program.RemoveFromTable("Wall-1");
                program.RemoveFromTable("Lobby");
                program.Row("Wall-1").LastDiscoveredTime = DateTime.Now.AddSeconds(-14);
                program.Row("Lobby").LastDiscoveredTime = DateTime.Now.AddSeconds(-59);
                program.Row("Lobby").State = "rebooting";

                program.Call("timeRefreshList_Tick", null, EventArgs.Empty);
                Assert.Equal("online", program.Row("Wall-1").State);
                Assert.Equal("rebooting", program.Row("Lobby").State);

                program.Row("Wall-1").LastDiscoveredTime = DateTime.Now.AddSeconds(-16);
                program.Row("Lobby").LastDiscoveredTime = DateTime.Now.AddSeconds(-61);
                program.Call("timeRefreshList_Tick", null, EventArgs.Empty);
                Assert.Equal("offline", program.Row("Wall-1").State);
                Assert.DoesNotContain("Lobby", Names(program));

                // An offline State cell is painted light coral; Wall-1's row index is looked up
                // because removing Lobby shifted the rows.
                Color stateColor = Color.Empty;
                program.Grid.CellFormatting += (sender, e) => stateColor = e.CellStyle.BackColor;
                Assert.Equal("offline", program.Grid.Rows[program.Rows().IndexOf(program.Row("Wall-1"))].Cells["State"].FormattedValue);
                Assert.Equal(Color.LightCoral, stateColor);
            }
        }

        /// <summary>
        /// A rediscovery 14 s after the last sighting keeps Lobby rebooting; a further tick 1.5 s
        /// later, past the 15 s mark, must bring it back online.
        /// </summary>
        [Fact]
        public void Rebooting_device_stays_rebooting_when_seen_again_within_fifteen_seconds_and_is_online_after()
        {
            using (var program = new RunningProgram())
            {
                program.Row("Lobby").State = "rebooting";
                program.Row("Lobby").LastDiscoveredTime = DateTime.Now.AddSeconds(-14);
                program.Call("timeRefreshList_Tick", null, EventArgs.Empty);
                // The tick runs discovery on threads kept in threadList, so an empty list means
                // its results have been applied.
                PumpUntil(() => program.Field<System.Collections.Generic.List<System.Threading.Thread>>("threadList").Count == 0);
                Assert.Equal("rebooting", program.Row("Lobby").State);

                Pump(1.5);
                program.Call("timeRefreshList_Tick", null, EventArgs.Empty);
                PumpUntil(() => program.Row("Lobby").State == "online");
            }
        }

        [Fact]
        public void Filter_lists_only_matching_devices_and_unchecking_shows_all()
        {
            using (var program = new RunningProgram("192.168.1.40;255.255.255.0;00:00:00:00:00:21;192.168.1.1;Static;decoder;Wall-2;HDMI;1;2.9;;;locked;;;;u;p;off"))
            {
                program.Field<CheckBox>("ipAddressFilterCheckBox").Checked = true;
                Assert.Equal(new[] { "Studio-A", "Lobby", "Wall-2" }, Names(program));

                program.Field<IPAddressControl>("ipAddressControlFrom").Text = "192.168.1.21";
                program.Field<IPAddressControl>("ipAddressControlTo").Text = "192.168.1.40";
                Assert.Equal(new[] { "Lobby", "Wall-2" }, Names(program));

                program.Field<CheckBox>("deviceTypeFilterCheckBox").Checked = true;
                Assert.Equal(new[] { "Lobby" }, Names(program));
                program.Field<ComboBox>("deviceTypeComboBox").SelectedItem = "Decoder";
                Assert.Equal(new[] { "Wall-2" }, Names(program));

                program.Field<IPAddressControl>("ipAddressControlFrom").Text = "192.168.1.41";
                Assert.Empty(Names(program));

                program.Field<CheckBox>("ipAddressFilterCheckBox").Checked = false;
                program.Field<CheckBox>("deviceTypeFilterCheckBox").Checked = false;
                Assert.Equal(new[] { "Studio-A", "Lobby", "Wall-1", "Wall-2" }, Names(program));
            }
        }

        /// <summary>
        /// OnColumnHeaderMouseClick is protected, so it is invoked by reflection, and row index -1
        /// marks a header click. A second click on the same column flips the order, and the full
        /// list field records Descending.
        /// </summary>
        [Fact]
        public void Header_click_sorts_by_the_column_and_a_second_click_reverses()
        {
            using (var program = new RunningProgram())
            {
                var clickHeader = typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
                var click = new DataGridViewCellMouseEventArgs(program.Grid.Columns["DeviceName"].Index, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));

                clickHeader.Invoke(program.Grid, new object[] { click });
                Assert.Equal(new[] { "Lobby", "Studio-A", "Wall-1" }, Names(program));

                clickHeader.Invoke(program.Grid, new object[] { click });
                Assert.Equal(new[] { "Wall-1", "Studio-A", "Lobby" }, Names(program));
                Assert.Equal(ListSortDirection.Descending, ((IBindingList)program.Field<SortableBindingList<DeviceDataRow>>("devicesListFull")).SortDirection);
            }
        }

        /// <summary>
        /// A program named xdg-open first on PATH stands in for the browser and records the page
        /// it is asked for.
        /// </summary>
        [Fact]
        public void Launch_web_browser_and_double_click_ask_the_system_for_the_device_page()
        {
            // The script appends its first argument, the page asked for, to the file asked; chmod
            // makes it executable, and putting its folder first on PATH makes it found before the
            // system's own.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string asked = Path.Combine(folder, "asked");
            File.WriteAllText(Path.Combine(folder, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + asked + "\n");
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("chmod", "+x " + Path.Combine(folder, "xdg-open")) { UseShellExecute = false }).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
            try
            {
                using (var program = new RunningProgram())
                {
                    Func<string[]> pages = () => File.Exists(asked) ? File.ReadAllLines(asked) : new string[0];
                    program.Select("Studio-A", "Wall-1");
                    program.Click("launchWebBrowserToolStripMenuItem");
                    // Both pages are launched and may finish in either order, so they are compared
                    // sorted.
                    PumpUntil(() => pages().Length == 2);
                    Assert.Equal(new[] { "http://192.168.1.150", "http://192.168.1.20" }, pages().OrderBy(page => page));

                    program.Select("Lobby");
                    // Double-clicking a cell in row 1, with Lobby selected, adds Lobby's page as
                    // the third line.
                    program.Call("dataGridView_CellDoubleClick", program.Grid, new DataGridViewCellEventArgs(0, 1));
                    PumpUntil(() => pages().Length == 3);
                    Assert.Equal("http://192.168.1.21", pages()[2]);
                }
            }
            finally
            {
                // PATH is restored even when an assert fails, because other tests in the same
                // process read it.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        /// <summary>
        /// With no row selected, the command has to return without a dialog, since no answer is
        /// registered yet. With two rows selected, the entered user and password go into fields 16
        /// and 17 of both records, and Lobby keeps its values. Each changed row reads
        /// login/password changed for about three seconds, then goes back to online.
        /// </summary>
        [Fact]
        public void Web_user_and_password_reach_every_selected_device()
        {
            using (var program = new RunningProgram())
            {
                program.Grid.ClearSelection();
                program.Click("setWebInterfaceUserPasswordToolStripMenuItem");

                program.Select("Studio-A", "Wall-1");
                WhenShown<WebInterfaceCredentialsForm>(form =>
                {
                    Find<TextBox>(form, "usernameTextBox").Text = "operator";
                    Find<TextBox>(form, "passwordTextBox").Text = "s3cret";
                    form.AcceptButton.PerformClick();
                });
                program.Click("setWebInterfaceUserPasswordToolStripMenuItem");

                PumpUntil(() => program.Row("Wall-1").State == "login/password changed" && program.Row("Studio-A").State == "login/password changed");
                Assert.Equal(new[] { "operator", "s3cret" }, program.Device("Studio-A").Skip(16).Take(2));
                Assert.Equal(new[] { "operator", "s3cret" }, program.Device("Wall-1").Skip(16).Take(2));
                Assert.Equal(new[] { "admin", "admin" }, program.Device("Lobby").Skip(16).Take(2));

                Pump(3);
                PumpUntil(() => program.Row("Wall-1").State == "online");
            }
        }

        /// <summary>
        /// The dialog opens in static mode, so IsDHCP starts false. The three addresses become
        /// fields 0, 1 and 3 of Studio-A's record with the MAC kept and mode Static, and the row
        /// shows the new address, the new mask and IP changed. Choosing DHCP disables the address
        /// box and sets field 4 to DHCP; with two rows selected, a message box refuses instead of a
        /// dialog.
        /// </summary>
        [Fact]
        public void Set_IP_gives_the_device_a_static_address_or_DHCP_and_refuses_two_rows()
        {
            using (var program = new RunningProgram())
            {
                program.Select("Studio-A");
                WhenShown<SetDeviceIPForm>(form =>
                {
                    Assert.False(form.IsDHCP);
                    Find<IPAddressControl>(form, "ipAddressControl").Text = "192.168.1.30";
                    Find<IPAddressControl>(form, "subnetMaskControl").Text = "255.255.0.0";
                    Find<IPAddressControl>(form, "defaultGatewayControl").Text = "192.168.1.254";
                    form.AcceptButton.PerformClick();
                });
                program.Click("setIPToolStripMenuItem");

                PumpUntil(() => program.Row("Studio-A").IPAddress == "192.168.1.30");
                Assert.Equal("IP changed", program.Row("Studio-A").State);
                Assert.Equal("255.255.0.0", program.Row("Studio-A").SubnetMask);
                Assert.Equal(new[] { "192.168.1.30", "255.255.0.0", "00:1A:2B:3C:4D:01", "192.168.1.254", "Static" }, program.Device("Studio-A").Take(5));

                program.Select("Wall-1");
                WhenShown<SetDeviceIPForm>(form =>
                {
                    Find<RadioButton>(form, "dhcpRadioButton").Checked = true;
                    Assert.False(Find<IPAddressControl>(form, "ipAddressControl").Enabled);
                    form.AcceptButton.PerformClick();
                });
                program.Click("setIPToolStripMenuItem");
                PumpUntil(() => program.Device("Wall-1")[4] == "DHCP");

                program.Select("Studio-A", "Lobby");
                Func<string> text = AnswerMessageBox("", DialogResult.OK);
                program.Click("setIPToolStripMenuItem");
                Assert.Equal("Multidevice setIp is not supported yet. Select one device", text());
            }
        }

        /// <summary>
        /// Each dialog has a value changed and is then cancelled; after half a second for
        /// background work, the table, Studio-A's state and the 5000 ms interval must be unchanged.
        /// </summary>
        [Fact]
        public void Cancel_in_a_dialog_changes_nothing()
        {
            using (var program = new RunningProgram())
            {
                string before = string.Join("\n", program.ReadTable());
                program.Select("Studio-A");
                WhenShown<SetDeviceIPForm>(form =>
                {
                    Find<IPAddressControl>(form, "ipAddressControl").Text = "192.168.1.31";
                    form.CancelButton.PerformClick();
                });
                program.Click("setIPToolStripMenuItem");
                WhenShown<WebInterfaceCredentialsForm>(form =>
                {
                    Find<TextBox>(form, "usernameTextBox").Text = "operator";
                    form.CancelButton.PerformClick();
                });
                program.Click("setWebInterfaceUserPasswordToolStripMenuItem");
                WhenShown<AdavncedManagmentSettingsForm>(form =>
                {
                    // 9 differs from the 5 s default, so an applied cancel would show in the timer
                    // interval.
                    Find<NumericUpDown>(form, "refreshIntervalNumericUpDown").Value = 9;
                    form.CancelButton.PerformClick();
                });
                program.Click("managementSettingsToolStripMenuItem");

                Pump(0.5);
                Assert.Equal(before, string.Join("\n", program.ReadTable()));
                Assert.Equal("online", program.Row("Studio-A").State);
                Assert.Equal(5000, program.Field<Timer>("timeRefreshList").Interval);
            }
        }

        /// <summary>
        /// The toggle reaches the device and field 18 turns on, while the row reads blink at once
        /// and still after 2.5 s, then returns to online.
        /// </summary>
        [Fact]
        public void Locate_toggles_the_led_and_shows_blink_for_about_three_seconds()
        {
            using (var program = new RunningProgram())
            {
                program.Select("Lobby");
                program.Click("locateToggleBlinkLEDToolStripMenuItem");

                Assert.Equal("blink", program.Row("Lobby").State);
                PumpUntil(() => program.Device("Lobby")[18] == "on");
                Pump(2.5);
                Assert.Equal("blink", program.Row("Lobby").State);
                PumpUntil(() => program.Row("Lobby").State == "online");
            }
        }

        /// <summary>
        /// Answering No leaves every row online; Yes marks only the selected rows rebooting, at
        /// once and without pumping.
        /// </summary>
        [Fact]
        public void Reboot_asks_first_and_only_yes_reboots()
        {
            using (var program = new RunningProgram())
            {
                program.Select("Studio-A", "Lobby");
                Func<string> question = AnswerMessageBox("Reboot", DialogResult.No);
                program.Click("rebootToolStripMenuItem");
                Assert.Equal("Are you sure you want to reboot the selected devices?", question());
                Assert.Equal("online", program.Row("Studio-A").State);

                AnswerMessageBox("Reboot", DialogResult.Yes);
                program.Click("rebootToolStripMenuItem");
                Assert.Equal("rebooting", program.Row("Studio-A").State);
                Assert.Equal("rebooting", program.Row("Lobby").State);
                Assert.Equal("online", program.Row("Wall-1").State);
            }
        }

        /// <summary>
        /// Removal changes only the list and the count label; the devices stay in the table, so the
        /// next tick lists all three again.
        /// </summary>
        [Fact]
        public void Remove_from_list_drops_the_rows_until_discovered_again()
        {
            using (var program = new RunningProgram())
            {
                program.Select("Lobby", "Wall-1");
                program.Click("removeFromListToolStripMenuItem");
                Assert.Equal(new[] { "Studio-A" }, Names(program));
                Assert.Equal("1", program.Field<Label>("devicesCountLabel").Text);

                program.Call("timeRefreshList_Tick", null, EventArgs.Empty);
                PumpUntil(() => program.Grid.Rows.Count == 3);
            }
        }

        /// <summary>
        /// Choosing one interface clears useAllInerfaces and stores it in currentInterface; 10 s
        /// becomes a timer interval of 10000 ms and a discoverInterval of 10. Removing Wall-1 and
        /// refreshing then checks that discovery still runs on the chosen interface. Reopening
        /// shows the stored interface and RefreshInterval in milliseconds, 10000, and choosing all
        /// wired interfaces sets the flag again.
        /// </summary>
        [Fact]
        public void Management_settings_choose_the_interface_and_the_refresh_interval()
        {
            using (var program = new RunningProgram())
            {
                var presenter = program.Field<IMainPresenter>("presenter");
                string chosen = presenter.GetAvailableNetworkInterfaces().First();
                WhenShown<AdavncedManagmentSettingsForm>(form =>
                {
                    Find<RadioButton>(form, "interfaceRadioButton").Checked = true;
                    Find<ComboBox>(form, "interfacesComboBox").SelectedItem = chosen;
                    Find<NumericUpDown>(form, "refreshIntervalNumericUpDown").Value = 10;
                    form.AcceptButton.PerformClick();
                });
                program.Click("managementSettingsToolStripMenuItem");

                Assert.False(presenter.useAllInerfaces);
                Assert.Equal(chosen, presenter.currentInterface);
                Assert.Equal(10000, program.Field<Timer>("timeRefreshList").Interval);
                Assert.Equal(10, program.Field<int>("discoverInterval"));
                program.RemoveFromTable("Wall-1");
                program.Field<Button>("RefreshDeviceListButton").PerformClick();
                PumpUntil(() => program.Grid.Rows.Count == 2);

                WhenShown<AdavncedManagmentSettingsForm>(form =>
                {
                    Assert.Equal(chosen, form.SelectedInterface);
                    Assert.Equal(10000, form.RefreshInterval);
                    Find<RadioButton>(form, "allWiredRadioButton").Checked = true;
                    form.AcceptButton.PerformClick();
                });
                program.Click("managementSettingsToolStripMenuItem");
                Assert.True(presenter.useAllInerfaces);
            }
        }

        /// <summary>
        /// The labels must read the product name and Version followed by the assembly version set
        /// in AboutForm, and OK must leave no visible AboutForm.
        /// </summary>
        [Fact]
        public void About_box_names_the_program_and_closes()
        {
            using (var program = new RunningProgram())
            {
                string[] texts = null;
                WhenShown<AboutForm>(form =>
                {
                    texts = form.Controls.OfType<Label>().Select(label => label.Text).ToArray();
                    form.AcceptButton.PerformClick();
                });
                program.Click("aboutToolStripMenuItem");

                Assert.Equal(new[] { "ZALRALIO Management Tool", "Version " + typeof(MainForm).Assembly.GetName().Version }, texts);
                Assert.DoesNotContain(OpenForms(), form => form is AboutForm && form.Visible);
            }
        }

        /// <summary>
        /// 300 lies outside an octet's 0 to 255 range, so the Set IP request is refused, its
        /// message is shown and Studio-A keeps 192.168.1.20. Lobby, no longer in the table, gives
        /// no answer to the LED toggle.
        /// </summary>
        [Fact]
        public void Refused_request_shows_an_error_box()
        {
            using (var program = new RunningProgram())
            {
                program.Select("Studio-A");
                WhenShown<SetDeviceIPForm>(form =>
                {
                    Find<IPAddressControl>(form, "ipAddressControl").Text = "300.1.1.1";
                    form.AcceptButton.PerformClick();
                });
                program.Click("setIPToolStripMenuItem");
                Assert.Equal("Set IP address: invalid IP address '300.1.1.1'", CloseErrorBox());

                program.RemoveFromTable("Lobby");
                program.Select("Lobby");
                program.Click("locateToggleBlinkLEDToolStripMenuItem");
                Assert.Equal("Toggle power LED: no device answers at 192.168.1.21", CloseErrorBox());
                Assert.Equal("192.168.1.20", program.Device("Studio-A")[0]);
            }
        }

        /// <summary>
        /// The error box is shown on the thread of the request, so it is answered on that thread.
        /// </summary>
        private static string CloseErrorBox()
        {
            Form box = null;
            // Waits until a visible form titled Error exists, then reads its text before closing
            // it.
            PumpUntil(() => (box = OpenForms().FirstOrDefault(form => IsMessageBox(form, "Error") && form.Visible)) != null);
            string text = MessageBoxText(box);
            // Invoke sets DialogResult on the box's own thread, which closes the box and lets the
            // request finish.
            box.Invoke((MethodInvoker)(() => box.DialogResult = DialogResult.OK));
            return text;
        }
    }
}
