using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CallaLor;
using RALROLIXPresenter.ModelInterfaces;
using Xunit;

// Every test that uses the device table sets RALROLIX_DEVICES, so they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CallaLor.Tests
{
    /// <summary>
    /// The program as Program.Main starts it: a MainForm on screen, the RALROLIXManager stand-in
    /// reading a copy of the shipped device table (stubs/devices.txt), plus the lines given.
    /// Never closed, since MainForm_FormClosing kills the process: Dispose stops its timers and
    /// hides it.
    /// </summary>
    public sealed class RunningProgram : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        public readonly string Table;
        public readonly MainForm Form;

        public RunningProgram(params string[] moreDevices)
        {
            Table = NewTable(moreDevices);
            Form = new MainForm();
            Form.Show();
            PumpUntil(() => Grid.Rows.Count == Devices().Count());
        }

        /// <summary>
        /// Points the stand-in at a new copy of the shipped table, plus the lines given.
        /// </summary>
        public static string NewTable(params string[] moreDevices)
        {
            string table = Path.GetTempFileName();
            File.WriteAllLines(table, File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices.txt")).Concat(moreDevices));
            Environment.SetEnvironmentVariable("RALROLIX_DEVICES", table);
            return table;
        }

        public DataGridView Grid
        {
            get { return Field<DataGridView>("dataGridView"); }
        }

        public T Field<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, Private | BindingFlags.Public).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            return typeof(MainForm).GetMethod(method, Private).Invoke(Form, args);
        }

        public void Click(string menuItem)
        {
            Field<ToolStripMenuItem>(menuItem).PerformClick();
        }

        /// <summary>
        /// The grid's rows, in the order shown.
        /// </summary>
        public List<DeviceDataRow> Rows()
        {
            return Grid.Rows.Cast<DataGridViewRow>().Select(row => (DeviceDataRow)row.DataBoundItem).ToList();
        }

        public DeviceDataRow Row(string deviceName)
        {
            return Rows().Single(row => row.DeviceName == deviceName);
        }

        public void Select(params string[] deviceNames)
        {
            Grid.ClearSelection();
            foreach (DataGridViewRow row in Grid.Rows)
            {
                row.Selected = deviceNames.Contains(((DeviceDataRow)row.DataBoundItem).DeviceName);
            }
        }

        /// <summary>
        /// The device lines of the table as the stand-in has them now, split into fields.
        /// </summary>
        public IEnumerable<string[]> Devices()
        {
            return ReadTable().Where(line => !line.StartsWith("#")).Select(line => line.Split(';'));
        }

        public string[] Device(string deviceName)
        {
            return Devices().Single(device => device[6] == deviceName);
        }

        public void AddToTable(string device)
        {
            lock (TableLock)
            {
                File.AppendAllLines(Table, new[] { device });
            }
        }

        public void RemoveFromTable(string deviceName)
        {
            lock (TableLock)
            {
                File.WriteAllLines(Table, File.ReadAllLines(Table).Where(line => line.Split(';').Length < 7 || line.Split(';')[6] != deviceName));
            }
        }

        /// <summary>
        /// Read under the stand-in's lock, so a table it is writing is never read half written.
        /// </summary>
        public string[] ReadTable()
        {
            lock (TableLock)
            {
                return File.ReadAllLines(Table);
            }
        }

        private static readonly object TableLock = typeof(RALROLIXManager).GetField("tableLock", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        /// <summary>
        /// Runs the window's message loop until the condition holds; fails after 10 s.
        /// </summary>
        public static void PumpUntil(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static void Pump(double seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            PumpUntil(() => DateTime.Now > end);
        }

        /// <summary>
        /// Answers the next dialog that matches, once it is shown (a modal dialog blocks the
        /// caller until answered).
        /// </summary>
        public static void WhenShown(Func<Form, bool> matches, Action<Form> answer)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form form = OpenForms().FirstOrDefault(f => f.Visible && matches(f));
                if (form != null)
                {
                    timer.Dispose();
                    answer(form);
                }
            };
            timer.Start();
        }

        public static void WhenShown<T>(Action<T> answer) where T : Form
        {
            WhenShown(form => form is T, form => answer((T)form));
        }

        /// <summary>
        /// Answers the next message box with the given caption and returns its text.
        /// </summary>
        public static Func<string> AnswerMessageBox(string caption, DialogResult result)
        {
            string text = null;
            WhenShown(form => IsMessageBox(form, caption), form =>
            {
                text = MessageBoxText(form);
                form.DialogResult = result;
            });
            return () => text;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static bool IsMessageBox(Form form, string caption)
        {
            return form.GetType().Name == "MessageBoxForm" && form.Text == caption;
        }

        public static string MessageBoxText(Form form)
        {
            return (string)form.GetType().GetField("msgbox_text", Private).GetValue(form);
        }

        public static Form[] OpenForms()
        {
            // A form opened on another thread may change the list while it is read.
            try
            {
                return Application.OpenForms.Cast<Form>().ToArray();
            }
            catch (InvalidOperationException)
            {
                return new Form[0];
            }
        }

        public void Dispose()
        {
            Field<System.Windows.Forms.Timer>("timeRefreshList").Enabled = false;
            Field<System.Windows.Forms.Timer>("timerRefreshMessageState").Enabled = false;
            // Requests still on their way are let finish, since they call back into this window.
            PumpUntil(() => Field<List<Thread>>("threadList").Count == 0);
            Form.Hide();
        }
    }
}
