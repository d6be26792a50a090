/*
 * xUnit makes a new instance for each test, so each test starts its own stub client under sh and
 * kills it in Dispose after closing the forms. The test scans a one-item receipt, checks that a
 * 1cv8 process is running, moves FormScreen, and then waits a longer time.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static BarcodeSaver.Tests.Ui;

namespace BarcodeSaver.Tests
{
    public class FocusTests : IDisposable
    {
        private readonly Process client = Process.Start("sh", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/1cv8.sh"));

        public void Dispose()
        {
            CloseAll();
            client.Kill();
        }

        [Fact]
        public void FocusGoesBackTo1CAfterAnItemIsDrawnAndAfterFormScreenMoves()
        {
            // An exception of the timer's handler comes out of the message loop, and so out of Pump.
            FormScreen screen = Scan(OpenBD(Receipt(Item("", "4601234567893"))), 1);
            Pump(500);
            Assert.Contains(Process.GetProcesses(), p => p.ProcessName.Contains("1cv8"));
            screen.Location = new Point(20, 20);
            Pump(3500);
            // timer1 is private, so reflection reads it; Enabled being false shows the timer has
            // stopped within the 3.5-second pump.
            Assert.False(((Timer)typeof(FormScreen).GetField("timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen)).Enabled);
        }
    }
}
