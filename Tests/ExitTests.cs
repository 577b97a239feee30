/*
 * Starts the built program under mono as a child process, finds its window with xdotool and clicks
 * through the menu to exit, then checks that the child ends within 20 seconds.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace CallaLor.Tests
{
    public class ExitTests
    {
        /// <summary>
        /// Runs xdotool under timeout so that a stuck search ends after 20 s, and returns its
        /// trimmed output, such as a window id.
        /// </summary>
        private static string Xdotool(string arguments)
        {
            using (Process xdotool = Process.Start(new ProcessStartInfo("timeout", "20 xdotool " + arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string output = xdotool.StandardOutput.ReadToEnd().Trim();
                xdotool.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// MainForm_FormClosing kills the process it runs in, so the program runs in a child
        /// process and is clicked like a user would: menu Device, then Exit.
        /// </summary>
        [Fact]
        public void Exit_menu_ends_the_program()
        {
            RunningProgram.NewTable();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CallaLor.exe");
            using (Process program = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false }))
            {
                string window = Xdotool("search --sync --onlyvisible --name \"ZALRALIO Management Tool\"");
                Xdotool("sleep 2 mousemove --window " + window + " 42 14 click 1 sleep 1 mousemove --window " + window + " 62 62 click 1");

                // A child still running after 20 s is killed before the asserts run, so a failed
                // test leaves no stray window behind.
                bool ended = program.WaitForExit(20000);
                if (!ended)
                {
                    program.Kill();
                }
                Assert.NotEqual("", window);
                Assert.True(ended);
            }
        }
    }
}
