using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using static BarcodeSaver.Tests.Ui;

namespace BarcodeSaver.Tests
{
    public class ScanTests : System.IDisposable
    {
        public void Dispose() => CloseAll();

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
            Assert.Equal(2L, System.Convert.ToInt64(Grid(bd).Rows[0].Cells["Status"].Value));
        }
    }
}
