using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;
using Xunit;

// Data's settings are process-wide, and the forms share one message loop.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BarcodeSaver.Tests
{
    /// <summary>
    /// Drives the program as a user would: FormBD over a fresh database, its rows and buttons,
    /// FormScreen's "Далее", and message boxes answered by clicking their buttons.
    /// </summary>
    static class Ui
    {
        /// <summary>An item of Tovari, its values escaped as stored receipts hold them.</summary>
        public static string Item(string marka, string barcode, string type = "Обувь")
        {
            return "<tovar><marka>" + Data.podgotovka_to_xml(marka) + "</marka><barcode>" + Data.podgotovka_to_xml(barcode) + "</barcode><type>" + Data.podgotovka_to_xml(type) + "</type></tovar>";
        }

        public static string Receipt(params string[] items)
        {
            return "<tovari>" + string.Concat(items) + "</tovari>";
        }

        private static string database;

        /// <summary>
        /// Shows FormBD over a new database, which makes the table Shops, then adds the receipts
        /// (Tovari XML each, Status 0) and lists them again.
        /// </summary>
        public static FormBD OpenBD(params string[] receipts)
        {
            database = Path.Combine(Path.GetTempPath(), "BarcodeSaver-" + Guid.NewGuid().ToString("N") + ".db");
            Data.ПодключениеКБД = "Data Source=" + database;
            FormBD bd = new FormBD();
            answering?.Dispose();
            answering = new System.Windows.Forms.Timer { Interval = 50 };
            answering.Tick += AnswerBox;
            answering.Start();
            Answer();
            bd.Show();
            Pump(100);
            foreach (string tovari in receipts)
            {
                Sql("INSERT INTO Shops(Data, Tovari, Kommentariy, TypeOfOplata) VALUES ('2026-12-01 10:15:00.000', @tovari, 'Доставка', 0)", ("@tovari", tovari));
            }
            bd.loadbd("600");
            return bd;
        }

        public static long Sql(string sql, params (string, object)[] parameters)
        {
            using (SqliteConnection connection = new SqliteConnection(Data.ПодключениеКБД))
            {
                connection.Open();
                SqliteCommand command = new SqliteCommand(sql, connection);
                foreach (var (name, value) in parameters)
                {
                    command.Parameters.AddWithValue(name, value);
                }
                return Convert.ToInt64(command.ExecuteScalar());
            }
        }

        public static DataGridView Grid(FormBD bd) => bd.Controls.OfType<DataGridView>().Single();

        /// <summary>Selects the listed rows with these ids and clicks "Сканировать".</summary>
        public static FormScreen Scan(FormBD bd, params long[] ids)
        {
            DataGridView grid = Grid(bd);
            grid.ClearSelection();
            foreach (DataGridViewRow row in grid.Rows)
            {
                row.Selected = ids.Contains(Convert.ToInt64(row.Cells[0].Value));
            }
            bd.Controls.OfType<Button>().Single(b => b.Text == "Сканировать").PerformClick();
            Pump(300);
            return Application.OpenForms.OfType<FormScreen>().SingleOrDefault();
        }

        public static string Text(Form form, string control) => form.Controls[control].Text;

        public static void Next(FormScreen screen)
        {
            ((Button)screen.Controls["button4"]).PerformClick();
            Pump(100);
        }

        private static System.Windows.Forms.Timer answering;
        private static Queue<string> answers = new Queue<string>();
        private static List<string> texts = new List<string>();

        /// <summary>
        /// Clicks the given buttons of the message boxes to come, one box each, and gives the texts
        /// of the boxes answered. A box past these gets its first button, so no test hangs on it.
        /// </summary>
        public static List<string> Answer(params string[] buttons)
        {
            answers = new Queue<string>(buttons);
            texts = new List<string>();
            return texts;
        }

        private static void AnswerBox(object sender, EventArgs e)
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
            if (box != null)
            {
                texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                string wanted = answers.Count > 0 ? answers.Dequeue() : null;
                Button[] buttons = box.Controls.OfType<Button>().ToArray();
                (buttons.FirstOrDefault(b => b.Text.Replace("&", "") == wanted) ?? buttons[0]).PerformClick();
            }
        }

        public static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Closes the forms a test left open, answering no question, and drops its database.</summary>
        public static void CloseAll()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                form.Dispose();
            }
            Pump(50);
            SqliteConnection.ClearAllPools();
            foreach (string suffix in new[] { "", "-wal", "-shm" })
            {
                File.Delete(database + suffix);
            }
        }
    }
}
