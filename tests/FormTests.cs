using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZXing;
using static BarcodeSaver.Tests.Ui;

namespace BarcodeSaver.Tests
{
    public class FormTests : IDisposable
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

        [Fact]
        public void ScanningEveryItemMarksEachReceiptScannedAndBringsFormBDBack()
        {
            FormBD bd = OpenBD(
                Receipt(Item("0104601234567893215abcdEFGH1234", "4601234567893"), Item("", "Без штрихкода", "Прочее")),
                Receipt(Item("", "46012340")));
            // The list is newest first, so receipt 2 opens first.
            FormScreen screen = Scan(bd, 1, 2);
            Assert.False(bd.Visible);
            Assert.Same(bd, screen.Owner);
            Assert.Contains("Чек: 2", Text(screen, "label2"));
            Assert.Contains("Позиция: 1 из 1", Text(screen, "label2"));

            Next(screen);
            Assert.Equal(2, Sql("SELECT Status FROM Shops WHERE id=2"));
            Assert.Contains("Чек: 1", Text(screen, "label2"));
            Assert.Contains("Позиция: 1 из 2", Text(screen, "label2"));
            Next(screen);
            Assert.Contains("Позиция: 2 из 2", Text(screen, "label2"));
            Assert.Contains("Тип товара: Прочее", Text(screen, "label2"));

            List<string> messages = Answer("OK");
            Next(screen);
            Assert.Equal(new[] { "Все чеки отсканированы!" }, messages);
            Assert.Equal(2, Sql("SELECT Status FROM Shops WHERE id=1"));
            Assert.True(bd.Visible);
            Assert.Equal(2L, Convert.ToInt64(Grid(bd).Rows[0].Cells["Status"].Value));
        }

        [Fact]
        public void ClosingMidwayAsksFirstAndSavesWhereScanningGot()
        {
            string threeItems = Receipt(Item("", "4601234567893"), Item("", "4601234567893"), Item("", "4601234567893"));
            FormBD bd = OpenBD(threeItems, threeItems, threeItems);

            // "No" to the first question keeps FormScreen open and writes nothing.
            FormScreen screen = Scan(bd, 3);
            Next(screen);
            List<string> messages = Answer("No");
            screen.Close();
            Assert.Equal(new[] { "Вы уверены что хотите прервать сканирование?!" }, messages);
            Assert.True(screen.Visible);
            Assert.Equal(0, Sql("SELECT Status FROM Shops WHERE id=3"));

            // Current item not scanned: it is saved to be shown again, and FormBD comes back refreshed.
            messages = Answer("Yes", "No");
            screen.Close();
            Assert.Equal(2, messages.Count);
            Assert.Equal(1, Sql("SELECT Status FROM Shops WHERE id=3"));
            Assert.Equal(1, Sql("SELECT PositionScan FROM Shops WHERE id=3"));
            Assert.True(bd.Visible);
            Assert.Equal(1L, Convert.ToInt64(Grid(bd).Rows[0].Cells["PositionScan"].Value));

            // Current item scanned: resume at the next one.
            screen = Scan(bd, 2);
            Next(screen);
            Answer("Yes", "Yes");
            screen.Close();
            Assert.Equal(1, Sql("SELECT Status FROM Shops WHERE id=2"));
            Assert.Equal(2, Sql("SELECT PositionScan FROM Shops WHERE id=2"));

            // Current item scanned and it is the last one: the receipt is scanned.
            screen = Scan(bd, 1);
            Next(screen);
            Next(screen);
            Answer("Yes", "Yes");
            screen.Close();
            Assert.Equal(2, Sql("SELECT Status FROM Shops WHERE id=1"));
            Assert.Equal(0, Sql("SELECT PositionScan FROM Shops WHERE id=1"));
        }

        [Fact]
        public void ReceiptsResumeWhereScanningStopped()
        {
            string twoItems = Receipt(Item("", "4601234567893"), Item("", "4601234567893", "Прочее"));
            FormBD bd = OpenBD(twoItems, twoItems, twoItems);
            Sql("UPDATE Shops SET Status=1, PositionScan=2 WHERE id=3");
            Sql("UPDATE Shops SET Status=1, PositionScan=1 WHERE id=2");
            Sql("UPDATE Shops SET Status=2 WHERE id=1");
            bd.loadbd("600");

            // Receipt 3 is past its last item: it is marked scanned at once, and receipt 2 opens at
            // its second item.
            FormScreen screen = Scan(bd, 1, 2, 3);
            Assert.Equal(2, Sql("SELECT Status FROM Shops WHERE id=3"));
            Assert.Contains("Чек: 2", Text(screen, "label2"));
            Assert.Contains("Позиция: 2 из 2", Text(screen, "label2"));
            Assert.False(screen.Controls["label3"].Visible);

            // Receipt 1 was scanned already: the warning shows.
            Next(screen);
            Assert.Contains("Чек: 1", Text(screen, "label2"));
            Assert.True(screen.Controls["label3"].Visible);
        }

        [Fact]
        public void DamagedReceiptsAreSkippedAndLeftAsTheyWere()
        {
            FormBD bd = OpenBD(
                Receipt(Item("", "4601234567893"), Item("", "4601234567890")),
                "<tovari><tovar>",
                Receipt(Item("", "4601234567893")),
                Receipt(Item("", "46012345678AB")));
            Sql("UPDATE Shops SET Data=NULL, Status=1 WHERE id=3");

            // Newest first: a code that EAN-13 rejects, a missing value, bad XML, then a sound one.
            List<string> messages = Answer("OK", "OK", "OK");
            FormScreen screen = Scan(bd, 1, 2, 3, 4);
            Assert.Equal(new[] { "Чек поврежден!", "Чек поврежден!", "Чек поврежден!" }, messages);
            Assert.Contains("Чек: 1", Text(screen, "label2"));
            Assert.Equal(2, Sql("SELECT COUNT(*) FROM Shops WHERE id IN (2, 4) AND Status=0 AND PositionScan=0"));
            Assert.Equal(1, Sql("SELECT Status FROM Shops WHERE id=3"));

            // A later item that EAN-13 rejects skips its receipt the same way.
            messages = Answer("OK", "OK");
            Next(screen);
            Assert.Equal(new[] { "Чек поврежден!", "Все чеки отсканированы!" }, messages);
            Assert.Equal(0, Sql("SELECT Status FROM Shops WHERE id=1"));
        }

        [Fact]
        public void EachItemDrawsItsBarcodeAndMarkByTheirLengths()
        {
            string mark = "0104601234567893215abcdEFGH1234";
            FormScreen screen = Scan(OpenBD(Receipt(
                Item("", ""), Item("", "Без штрихкода"), Item("", "-"),
                Item("46012340", "46012340"), Item("460123456789", "460123456789"), Item("4601234567893", "4601234567893"),
                Item(mark, "4601234567893"))), 1);
            for (int i = 0; i < 7; i++)
            {
                // No barcode for the first three; no mark where it is empty or repeats the barcode.
                Assert.Equal(i >= 3, ((PictureBox)screen.Controls["pictureBox1"]).Image != null);
                Assert.Equal(i == 6, ((PictureBox)screen.Controls["pictureBox2"]).Image != null);
                if (i < 6)
                {
                    Next(screen);
                }
            }

            // A 31-character mark is DataMatrix in two groups, each after a GS.
            // It is drawn without a quiet zone, so it is read as a pure barcode.
            Result result = new BarcodeReader { Options = { PureBarcode = true } }.Decode((Bitmap)((PictureBox)screen.Controls["pictureBox2"]).Image);
            Assert.Equal(BarcodeFormat.DATA_MATRIX, result.BarcodeFormat);
            Assert.Equal("\u001d" + mark.Substring(0, 25) + "\u001d" + mark.Substring(25), result.Text);
        }
    }
}
