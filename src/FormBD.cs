/*
 * Lists the receipts stored in the SQLite table Shops and hands the ones the user selects to
 * FormScreen. On load it opens a connection from Data.ПодключениеКБД, creates the table if it is
 * missing, then fills the grid through loadbd. The scan button gathers the ids of the selected
 * rows into FormScreen.zakazi, hides this form and shows FormScreen with this form as its owner.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;

namespace BarcodeSaver
{
    public partial class FormBD : Form
    {
        public FormBD()
        {
            InitializeComponent();
        }

        private void FormBD_Load(object sender, EventArgs e)
        {
            using (SqliteConnection sqliteConnection = new SqliteConnection(Data.ПодключениеКБД))
            {
                sqliteConnection.Open();
                // Column order is the one load_information reads by position. WAL lets FormScreen
                // write a row while its reader on Shops is still open.
                SqliteCommand command = new SqliteCommand("PRAGMA journal_mode=WAL; CREATE TABLE IF NOT EXISTS Shops(id INTEGER PRIMARY KEY, Data TEXT, Tovari TEXT, Kommentariy TEXT NOT NULL DEFAULT '', TypeOfOplata INTEGER NOT NULL DEFAULT 0, Status INTEGER NOT NULL DEFAULT 0, PositionScan INTEGER NOT NULL DEFAULT 0)", sqliteConnection);
                command.ExecuteNonQuery();
            }

            // The grid shows at most the 600 newest receipts; loadbd can be called again with
            // another count to refresh it.
            loadbd("600");
        }

        /// <summary>
        /// Lists the newest count receipts, newest first.
        /// </summary>
        public void loadbd(string count)
        {
            DataTable table = new DataTable();
            using (SqliteConnection sqliteConnection = new SqliteConnection(Data.ПодключениеКБД))
            {
                sqliteConnection.Open();
                SqliteCommand command = new SqliteCommand("SELECT id, Data, Kommentariy, TypeOfOplata, Status, PositionScan FROM Shops ORDER BY id DESC LIMIT @count", sqliteConnection);
                command.Parameters.AddWithValue("@count", count);
                using (SqliteDataReader dataReader = command.ExecuteReader())
                {
                    // DataTable.Load takes its column names from the reader, so the grid's columns
                    // are named id, Data and so on, and cells can be read by those names.
                    table.Load(dataReader);
                }
            }
            dataGridView1.DataSource = table;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The selected receipts go to FormScreen in list order, as "<id><id>…".
            FormScreen formScreen = new FormScreen();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Selected)
                {
                    // Cells[0] is id, the first column of loadbd's SELECT, so with ids 3, 2 and 1
                    // listed and all selected the string becomes "<3><2><1>".
                    formScreen.zakazi += "<" + row.Cells[0].Value + ">";
                }
            }
            // Program runs the message loop on this form, so closing it would end the application;
            // hiding it keeps it to be shown again.
            Hide();
            formScreen.Show(this);
        }
    }
}
