/*
 * Drives Presenter through a recording view so that its callbacks can be checked as plain strings.
 * Each test prepares a table with RunningProgram.NewTable, builds a presenter with NewPresenter,
 * and calls presenter methods. It then compares what HeardView collected, using Distinct so that
 * repeated callbacks count once and first-seen order is kept.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using RALROLIXPresenter;
using RALROLIXPresenter.DataTypes;
using RALROLIXPresenter.View;
using Xunit;

namespace CallaLor.Tests
{
    /// <summary>
    /// The presenter without a screen: a view that writes down what it hears.
    /// </summary>
    public class PresenterTests
    {
        /// <summary>
        /// Turns every IMainView callback into one string, so OnIpChanged("a", "b") becomes "ip a
        /// b" and OnFailResponse stores its message unchanged.
        /// </summary>
        private class HeardView : IMainView
        {
            public readonly List<string> Heard = new List<string>();

            /// <summary>
            /// The lock makes callbacks that arrive on different threads add their entries one at a
            /// time; the tests read the list without taking it.
            /// </summary>
            private void Hear(string what)
            {
                lock (Heard)
                {
                    Heard.Add(what);
                }
            }

            public void OnUpdateDevicesList(DeviceInfo device) { Hear("device " + device.ipAddress); }
            public void OnIpChanged(string oldIp, string newIp) { Hear("ip " + oldIp + " " + newIp); }
            public void OnLoginAndPasswordChanged(string unitIp) { Hear("login " + unitIp); }
            public void OnDeviceRebooted(string unitIp) { Hear("rebooted " + unitIp); }
            public void OnStatusChanged(string status) { Hear("status " + status); }
            public void OnFailResponse(string message) { Hear(message); }
        }

        private static Presenter NewPresenter(HeardView view)
        {
            var presenter = new Presenter();
            presenter.Initialize();
            // The view is assigned after Initialize, so nothing Initialize reports to a view
            // reaches this one.
            presenter._view = view;
            return presenter;
        }

        /// <summary>
        /// The devices the tests expect to answer, in the order their callbacks must first appear.
        /// </summary>
        private static readonly string[] Addresses = { "192.168.1.20", "192.168.1.21", "192.168.1.150" };

        [Fact]
        public void Reboot_all_and_user_and_password_for_all_reach_every_device()
        {
            string table = RunningProgram.NewTable();
            var view = new HeardView();
            Presenter presenter = NewPresenter(view);

            presenter.RebootAllDevices();
            // Distinct keeps each first occurrence, so every device must first be heard in the
            // order of Addresses.
            Assert.Equal(Addresses.Select(ip => "rebooted " + ip), view.Heard.Distinct());

            view.Heard.Clear();
            presenter.SetUserNameAndPasswordForAllDevices("operator", "s3cret");
            Assert.Equal(Addresses.Select(ip => "login " + ip), view.Heard.Distinct());
            // Every table line that does not start with # must end with the new user, the new
            // password and off.
            Assert.All(File.ReadAllLines(table).Where(line => !line.StartsWith("#")), line => Assert.EndsWith(";operator;s3cret;off", line));
        }

        [Fact]
        public void Each_refused_request_is_named_in_the_message()
        {
            RunningProgram.NewTable();
            var view = new HeardView();
            Presenter presenter = NewPresenter(view);

            // This call fails on its gateway, while the calls after it target an address where no
            // device answers. The expected messages follow the order of the calls.
            presenter.SetIp("192.168.1.20", "192.168.1.30", "255.255.255.0", "192.168.1.x");
            presenter.SetIp("10.9.9.9", "10.9.9.10", "255.0.0.0", "10.0.0.1");
            presenter.SetIpWithDHCP("10.9.9.9");
            presenter.RebootSingleDevice("10.9.9.9");
            presenter.SetUsernameAndPassword("10.9.9.9", "u", "p");
            presenter.ToggleDevicePowerLed("10.9.9.9");

            Assert.Equal(new[]
            {
                "Set IP address: invalid gateway '192.168.1.x'",
                "Set IP address: no device answers at 10.9.9.9",
                "Set DHCP method: no device answers at 10.9.9.9",
                "Reboot device: no device answers at 10.9.9.9",
                "Set login and password: no device answers at 10.9.9.9",
                "Toggle power LED: no device answers at 10.9.9.9",
            }, view.Heard.Distinct());
        }

        [Fact]
        public void Interfaces_are_the_IPv4_addresses_of_wired_interfaces_that_are_up()
        {
            List<string> interfaces = NewPresenter(new HeardView()).GetAvailableNetworkInterfaces();

            var up = NetworkInterface.GetAllNetworkInterfaces().Where(ni => ni.OperationalStatus == OperationalStatus.Up);
            var wired = up.Where(ni => ni.NetworkInterfaceType == NetworkInterfaceType.Ethernet).ToList();
            // An interface counts once however many IPv4 addresses it has, so the counts match
            // only if the presenter lists one address for each such interface.
            Assert.Equal(wired.Count(ni => ni.GetIPProperties().UnicastAddresses.Any(a => a.Address.AddressFamily == AddressFamily.InterNetwork)), interfaces.Count);
            Assert.All(interfaces, ip =>
            {
                Assert.Equal(AddressFamily.InterNetwork, IPAddress.Parse(ip).AddressFamily);
                Assert.False(IPAddress.IsLoopback(IPAddress.Parse(ip)));
                Assert.Contains(wired, ni => ni.GetIPProperties().UnicastAddresses.Any(a => a.Address.ToString() == ip));
            });
        }
    }
}
