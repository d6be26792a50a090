using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static BarcodeSaver.Tests.Ui;

namespace BarcodeSaver.Tests
{
    public class FormBDTests : IDisposable
    {
        public void Dispose() => CloseAll();

        [Fact]
        public void ListsTheNewestReceiptsNewestFirst()
        {
            OpenBD(Receipt(), Receipt(), Receipt());
            FormBD bd = new FormBD();
            bd.Show();
            Pump(100);
            Assert.Equal(new object[] { 3L, 2L, 1L }, Grid(bd).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["id"].Value));
            bd.loadbd("2");
            Assert.Equal(new object[] { 3L, 2L }, Grid(bd).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["id"].Value));
        }
    }
}
