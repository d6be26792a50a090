/*
 * Shows the goods barcode and mark of each item on one or more receipts read from the local SQLite
 * table Shops, one item at a time, and records scanning progress back into that table. On Shown,
 * the public zakazi text becomes the queue zakaz. load_information reads the row for the head id
 * into the position_* fields and calls generate_barcode, which draws the current item. The Next
 * button advances position_index_products. When a receipt runs out of items, generate_barcode
 * marks its row Status=2, drops it from the queue and loads the next one. Closing the form early
 * saves Status and PositionScan so the receipt can resume, then reloads and shows the owning
 * FormBD.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Data.Sqlite;
using ZXing;
using ZXing.Common;
using ZXing.Datamatrix;
using ZXing.OneD;
using ZXing.PDF417;

namespace BarcodeSaver
{
    public partial class FormScreen : Form
    {
        /// <summary>
        /// Id of the receipt row now on screen, read from column 0; every UPDATE in this form
        /// targets it.
        /// </summary>
        private int position_id = 0;
        /// <summary>
        /// Payment type from column 4; 0 picks the first payment text in label2 and any other value
        /// picks the second.
        /// </summary>
        private int position_typeofoplata = 0;
        /// <summary>
        /// Status from column 5; the value 2 makes label3, the red warning hidden in the designer,
        /// visible for every item of this receipt.
        /// </summary>
        private int position_status = 0;
        /// <summary>
        /// Zero-based index of the item on screen. It is loaded from column 6 so a receipt resumes
        /// where it stopped, raised by button4, and written back as PositionScan on an early close.
        /// </summary>
        private int position_index_products = 0;

        /// <summary>
        /// Used after each item is drawn, and again by timer1, to bring the first process whose
        /// name contains the shown literal to the foreground; its result is discarded.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Queue text set by the caller before Shown, in the form "&lt;12&gt;&lt;15&gt;". Shown
        /// strips '&lt;' and splits on '&gt;' to get the ids.
        /// </summary>
        public string zakazi = "";
        /// <summary>
        /// Receipt ids still to show, head first. Each finished or damaged receipt is removed by
        /// copying zakaz[1..] into a new array one shorter.
        /// </summary>
        private int[] zakaz = { };
        private string position_data = "";
        /// <summary>
        /// position_marka, position_barcode and position_type are parallel. Slot i holds item i,
        /// and all three grow together in load_information. A slot stays null when the item's XML
        /// lacks that child, and generate_barcode then throws on it.
        /// </summary>
        private string[] position_marka = { };
        private string[] position_barcode = { };
        private string[] position_type = { };
        private string position_kommentariy = "";

        /// <summary>
        /// True while a close should prompt and save progress. load_information clears it just
        /// before its own Close once the queue is empty, so that close skips both dialogs.
        /// </summary>
        private bool flagExit = true;

        public FormScreen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on every close. A user close asks first whether to stop; declining cancels the
        /// close. It then asks whether the item on screen was scanned and stores Status and
        /// PositionScan to match. Receipts queued after the current one are left untouched in the
        /// table.
        /// </summary>
        private void FormScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (flagExit)
            {
                if (MessageBox.Show("Вы уверены что хотите прервать сканирование?!", "Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    if (MessageBox.Show("Укажите, отсканировали ли Вы текущий товар?", "Сообщение", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // The current item was the last one, so the whole receipt counts as done.
                        // For example, with 5 items and index 4, Status becomes 2.
                        if (position_index_products + 1 == position_marka.Length)
                        {
                            using (SqliteConnection sqliteConnection = new SqliteConnection(Data.ПодключениеКБД))
                            {
                                sqliteConnection.Open();
                                SqliteCommand command = new SqliteCommand("UPDATE Shops SET Status=2 WHERE id=" + position_id, sqliteConnection);
                                command.ExecuteNonQuery();
                            }
                        }
                        else
                        {
                            // The scanned item is skipped on resume. With 5 items and index 2,
                            // PositionScan becomes 3 and Status 1.
                            position_index_products++;
                            using (SqliteConnection sqliteConnection = new SqliteConnection(Data.ПодключениеКБД))
                            {
                                sqliteConnection.Open();
                                SqliteCommand command = new SqliteCommand("UPDATE Shops SET Status=1,PositionScan=" + position_index_products + " WHERE id=" + position_id, sqliteConnection);
                                command.ExecuteNonQuery();
                            }
                        }
                    }
                    else
                    {
                        // The unscanned item is shown again on resume, so PositionScan keeps the
                        // current index. At index 0 nothing is written and the row stays as it
                        // was.
                        if (position_index_products != 0)
                        {
                            using (SqliteConnection sqliteConnection = new SqliteConnection(Data.ПодключениеКБД))
                            {
                                sqliteConnection.Open();
                                SqliteCommand command = new SqliteCommand("UPDATE Shops SET Status=1,PositionScan=" + position_index_products + " WHERE id=" + position_id, sqliteConnection);
                                command.ExecuteNonQuery();
                            }
                        }
                    }
                }
                else
                {
                    // Cancelling here keeps the form open and skips the owner refresh below.
                    e.Cancel = true;
                    return;
                }
            }

            // The owner must be a FormBD. It is reloaded with the shown argument and made visible
            // again after every close that isn't cancelled, prompted or not.
            FormBD formBD = Owner as FormBD;
            formBD.loadbd("600");
            formBD.Show();
        }

        private void FormScreen_Load(object sender, EventArgs e)
        {
            // Pins the form to the screen's top-left corner. Moving it there raises
            // LocationChanged, which starts timer1.
            Location = new Point(0, 0);
        }

        private void FormScreen_Shown(object sender, EventArgs e)
        {
            flagExit = true;
            // "<12><15>" becomes "12>15>" and then ["12","15"]; RemoveEmptyEntries drops the empty
            // piece after the last '>'. Each piece must be integer text, or Convert.ToInt32
            // throws.
            string[] array = zakazi.Replace("<", "").Split(new char[] { '>' }, StringSplitOptions.RemoveEmptyEntries);

            zakaz = new int[array.Length];

            for (int i = 0; i < array.Length; i++)
            {
                zakaz[i] = Convert.ToInt32(array[i]);
            }

            // Starts showing the first queued receipt. An empty zakazi goes straight to the "all
            // scanned" message and closes the form.
            load_information();
        }

        /// <summary>
        /// Loads the receipt at zakaz[0] and draws its current item. With an empty queue it reports
        /// completion and closes the form without prompts. A row that fails to parse or draw is
        /// reported as damaged, dropped from the queue, and the next receipt is tried by calling
        /// this method again.
        /// </summary>
        private void load_information()
        {
            if (zakaz.Length >= 1)
            {
                // The item arrays are emptied first because the XML loop below only appends, one
                // Array.Resize per item.
                position_marka = new string[] { };
                position_barcode = new string[] { };
                position_type = new string[] { };

                using (SqliteConnection sqliteConnection = new SqliteConnection(Data.ПодключениеКБД))
                {
                    sqliteConnection.Open();

                    // Columns are read by position below: 0 id, 1 date, 2 item XML, 3 comment, 4
                    // payment type, 5 status, 6 saved item index.
                    SqliteCommand command = new SqliteCommand("SELECT * FROM Shops WHERE id=" + zakaz[0], sqliteConnection);
                    using (SqliteDataReader dataReader = command.ExecuteReader())
                    {
                        if (dataReader.HasRows)
                        {
                            while (dataReader.Read()) // построчно считываем данные
                            {
                                try
                                {
                                    position_id = dataReader.GetInt32(0);
                                    position_data = dataReader.GetString(1);
                                    // Only the text before the first '.' is kept, so "A.B" shows
                                    // as "A".
                                    position_data = position_data.Split('.')[0];

                                    XmlDocument xmlDoc = new XmlDocument();
                                    xmlDoc.LoadXml(dataReader.GetString(2));
                                    XmlElement? xRoot = xmlDoc.DocumentElement;

                                    // обход всех узлов в корневом элементе
                                    if (xRoot != null)
                                    {
                                        // Each child element of the root is one item, in document
                                        // order. A non-element child, such as an XML comment,
                                        // fails the XmlElement cast and sends the receipt to the
                                        // catch below.
                                        foreach (XmlElement xnode in xRoot)
                                        {
                                            // All three arrays grow by one together, so index
                                            // Length-1 is the item being filled. Its children
                                            // named marka, barcode and type fill the slots; any
                                            // other child is ignored.
                                            Array.Resize(ref position_marka, position_marka.Length + 1);
                                            Array.Resize(ref position_barcode, position_barcode.Length + 1);
                                            Array.Resize(ref position_type, position_type.Length + 1);

                                            foreach (XmlNode childnode in xnode.ChildNodes)
                                            {
                                                if (childnode.Name == "marka")
                                                {
                                                    position_marka[position_marka.Length - 1] = Data.xml_to_text(childnode.InnerText);
                                                }
                                                if (childnode.Name == "barcode")
                                                {
                                                    position_barcode[position_barcode.Length - 1] = Data.xml_to_text(childnode.InnerText);
                                                }
                                                if (childnode.Name == "type")
                                                {
                                                    position_type[position_type.Length - 1] = Data.xml_to_text(childnode.InnerText);
                                                }
                                            }
                                        }
                                    }

                                    // These fields are read after the items so the saved index
                                    // from column 6 applies to the arrays just built.
                                    position_kommentariy = Data.xml_to_text(dataReader.GetString(3));
                                    position_typeofoplata = dataReader.GetInt32(4);
                                    position_status = dataReader.GetInt32(5);
                                    position_index_products = dataReader.GetInt32(6);

                                    // This runs inside the try. Any exception while drawing the
                                    // first item, such as a null slot or content a writer rejects,
                                    // is handled as a damaged receipt, as button4_Click does for
                                    // the later items.
                                    generate_barcode();
                                }
                                catch
                                {
                                    MessageBox.Show("Чек поврежден!");

                                    // Removes the damaged head. For example, {7, 9, 11} becomes
                                    // {9, 11}.
                                    int[] array = new int[zakaz.Length - 1];

                                    for (int i = 0; i < array.Length; i++)
                                    {
                                        array[i] = zakaz[i + 1];
                                    }

                                    zakaz = array;

                                    // Loads the next receipt while this reader and connection are
                                    // still open; the recursion ends once the queue empties.
                                    load_information();
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // The queue is empty. flagExit is cleared so that the Close below doesn't prompt
                // or write progress.
                MessageBox.Show("Все чеки отсканированы!");
                flagExit = false;
                Close();
            }
        }

        /// <summary>
        /// Draws item position_index_products of the loaded receipt: text in label2, the goods
        /// barcode in pictureBox1 and the mark in pictureBox2. Once the index reaches the item
        /// count, it instead marks the row done, drops it from the queue and loads the next
        /// receipt. Exceptions from the writers or from null slots propagate to the caller.
        /// </summary>
        private void generate_barcode()
        {
            // A receipt with no items has count 0, so even index 0 goes straight to the completion
            // branch.
            if (position_index_products < position_marka.Length)
            {
                // The previous item's images are released before this item's are drawn.
                pictureBox1.Image?.Dispose();
                pictureBox1.Image = null;
                pictureBox2.Image?.Dispose();
                pictureBox2.Image = null;

                // label2 is rebuilt from scratch for each item, and the lines below append to it.
                label2.Text = "Чек: " + position_id + "\r\nДата: " + position_data + "\r\nТип оплаты: ";

                if (position_typeofoplata == 0)
                {
                    label2.Text += "Наличные";
                }
                else
                {
                    label2.Text += "Безналичные";
                }

                // Shows a one-based position: index 2 of 5 items reads "3 из 5".
                label2.Text += "\r\nПозиция: " + (position_index_products + 1) + " из " + position_marka.Length + "\r\nКомментарий: " + position_kommentariy + "\r\nТип товара: " + position_type[position_index_products];

                label3.Visible = false;

                // label3 is hidden first and shown again only for status 2, so the warning never
                // carries over from an earlier receipt.
                if (position_status == 2)
                {
                    label3.Visible = true;
                }

                // An empty barcode or either placeholder text leaves pictureBox1 blank. Otherwise
                // the length picks the symbology: 8 is EAN-8, 13 is EAN-13, and any other length,
                // 12 included, is Code 128.
                if (position_barcode[position_index_products] == "" || position_barcode[position_index_products] == "Без штрихкода" || position_barcode[position_index_products] == "-")
                {
                    pictureBox1.Image = null;
                }
                else if (position_barcode[position_index_products].Length == 8)
                {
                    // EAN_8
                    var options = new EncodingOptions
                    { Width = 300, Height = 100 };

                    var writer = new BarcodeWriter
                    {
                        Format = BarcodeFormat.EAN_8,
                        Options = options
                    };

                    pictureBox1.Image = writer.Write(position_barcode[position_index_products]);
                }
                else if (position_barcode[position_index_products].Length == 13)
                {
                    // EAN_13
                    var options = new EncodingOptions
                    { Width = 300, Height = 100 };

                    var writer = new BarcodeWriter
                    {
                        Format = BarcodeFormat.EAN_13,
                        Options = options
                    };

                    pictureBox1.Image = writer.Write(position_barcode[position_index_products]);
                }
                else
                {
                    // CODE_128
                    var options = new Code128EncodingOptions
                    { Width = 300, Height = 100 };

                    // Code 128 is the fallback for every barcode length not matched above.
                    var writer = new BarcodeWriter
                    {
                        Format = BarcodeFormat.CODE_128,
                        Options = options
                    };

                    pictureBox1.Image = writer.Write(position_barcode[position_index_products]);
                }

                // A mark that equals the barcode and has an EAN-like length of 8, 12 or 13 isn't
                // drawn a second time. An equal mark of another length, such as 20, is still
                // drawn.
                bool markaSameAsBarcode = false;
                if (position_marka[position_index_products] == position_barcode[position_index_products])
                {
                    if (position_marka[position_index_products].Length == 8 || position_marka[position_index_products].Length == 12 || position_marka[position_index_products].Length == 13)
                    {
                        markaSameAsBarcode = true;
                    }
                }

                // The mark's exact length picks the symbol and the layout. The lengths are all
                // distinct, so the order of the branches doesn't matter, and each Substring below
                // stays in range for its length.
                if (markaSameAsBarcode || position_marka[position_index_products] == "")
                {
                    pictureBox2.Image = null;
                }
                else if (position_marka[position_index_products].Length == 68)
                {
                    // PDF_417
                    var options68 = new PDF417EncodingOptions
                    { Width = 300, Height = 100 };

                    // A 68-character mark is drawn as PDF417 at the same 300x100 size as the
                    // barcode.
                    var pdf417Writer = new BarcodeWriter
                    {
                        Format = BarcodeFormat.PDF_417,
                        Options = options68
                    };

                    pictureBox2.Image = pdf417Writer.Write(position_marka[position_index_products]);
                }
                else if (position_marka[position_index_products].Length == 150)
                {
                    var options = new DatamatrixEncodingOptions
                    { Width = 200, Height = 200 };

                    // Marks of 150 or 29 characters are drawn as DataMatrix as-is, with no
                    // separators added.
                    var writer = new BarcodeWriter
                    {
                        Format = BarcodeFormat.DATA_MATRIX,
                        Options = options
                    };

                    pictureBox2.Image = writer.Write(position_marka[position_index_products]);
                }
                else if (position_marka[position_index_products].Length == 29)
                {
                    var options = new DatamatrixEncodingOptions
                    { Width = 200, Height = 200 };

                    var writer = new BarcodeWriter
                    {
                        Format = BarcodeFormat.DATA_MATRIX,
                        Options = options
                    };

                    pictureBox2.Image = writer.Write(position_marka[position_index_products]);
                }
                else if (position_marka[position_index_products].Length == 31)
                {
                    var options = new DatamatrixEncodingOptions
                    { Width = 200, Height = 200 };

                    var writer = new BarcodeWriter
                    {
                        Format = BarcodeFormat.DATA_MATRIX,
                        Options = options
                    };

                    // Char 29 is the ASCII GS control character. A 31-character mark is written as
                    // GS, characters 0–24, GS, characters 25–30, so 33 characters are encoded.
                    pictureBox2.Image = writer.Write((char)29 + position_marka[position_index_products].Substring(0, 25) + (char)29 + position_marka[position_index_products].Substring(25, 6));
                }
                else if (position_marka[position_index_products].Length == 83)
                {
                    var options = new DatamatrixEncodingOptions
                    { Width = 200, Height = 200 };

                    var writer = new BarcodeWriter
                    {
                        Format = BarcodeFormat.DATA_MATRIX,
                        Options = options
                    };

                    // An 83-character mark, and a 127-character one in the next branch, is written
                    // as GS, 31 characters, GS, 6 characters, GS, then the rest from index 37: 46
                    // more for 83, 90 for 127.
                    pictureBox2.Image = writer.Write((char)29 + position_marka[position_index_products].Substring(0, 31) + (char)29 + position_marka[position_index_products].Substring(31, 6) + (char)29 + position_marka[position_index_products].Substring(37));
                }
                else if (position_marka[position_index_products].Length == 127)
                {
                    var options = new DatamatrixEncodingOptions
                    { Width = 200, Height = 200 };

                    var writer = new BarcodeWriter
                    {
                        Format = BarcodeFormat.DATA_MATRIX,
                        Options = options
                    };

                    pictureBox2.Image = writer.Write((char)29 + position_marka[position_index_products].Substring(0, 31) + (char)29 + position_marka[position_index_products].Substring(31, 6) + (char)29 + position_marka[position_index_products].Substring(37));
                }
                else if (position_marka[position_index_products].Length == 20)
                {
                    // A 20-character mark is drawn as a linear Code 128 symbol, not DataMatrix.
                    var options = new Code128EncodingOptions
                    { Width = 300, Height = 100 };

                    var writer = new BarcodeWriter
                    {
                        Format = BarcodeFormat.CODE_128,
                        Options = options
                    };

                    pictureBox2.Image = writer.Write(position_marka[position_index_products]);
                }
                else if (position_marka[position_index_products].Length == 90)
                {
                    var options = new DatamatrixEncodingOptions
                    { Width = 200, Height = 200 };

                    var writer = new BarcodeWriter
                    {
                        Format = BarcodeFormat.DATA_MATRIX,
                        Options = options
                    };

                    // A 90-character mark is split 38, 6 and the rest (46), each part preceded by
                    // GS.
                    pictureBox2.Image = writer.Write((char)29 + position_marka[position_index_products].Substring(0, 38) + (char)29 + position_marka[position_index_products].Substring(38, 6) + (char)29 + position_marka[position_index_products].Substring(44));
                }
                else if (position_marka[position_index_products].Length == 30)
                {
                    var options = new DatamatrixEncodingOptions
                    { Width = 200, Height = 200 };

                    var writer = new BarcodeWriter
                    {
                        Format = BarcodeFormat.DATA_MATRIX,
                        Options = options
                    };

                    // The two-part layouts differ only in the first part's length: 24 for 30
                    // characters, 26 for 32, 31 for 37, and 25 for 31. The second part is always
                    // the last 6 characters.
                    pictureBox2.Image = writer.Write((char)29 + position_marka[position_index_products].Substring(0, 24) + (char)29 + position_marka[position_index_products].Substring(24, 6));
                }
                else if (position_marka[position_index_products].Length == 32)
                {
                    var options = new DatamatrixEncodingOptions
                    { Width = 200, Height = 200 };

                    var writer = new BarcodeWriter
                    {
                        Format = BarcodeFormat.DATA_MATRIX,
                        Options = options
                    };

                    pictureBox2.Image = writer.Write((char)29 + position_marka[position_index_products].Substring(0, 26) + (char)29 + position_marka[position_index_products].Substring(26, 6));
                }
                else if (position_marka[position_index_products].Length == 40)
                {
                    var options = new DatamatrixEncodingOptions
                    { Width = 200, Height = 200 };

                    var writer = new BarcodeWriter
                    {
                        Format = BarcodeFormat.DATA_MATRIX,
                        Options = options
                    };

                    // A 40-character mark becomes GS, characters 0–23, GS, characters 24–29, GS,
                    // characters 30–39, so 43 characters are encoded. Marks of 41 and 76
                    // characters follow the same three-part scheme with first parts of 25 and 24.
                    pictureBox2.Image = writer.Write((char)29 + position_marka[position_index_products].Substring(0, 24) + (char)29 + position_marka[position_index_products].Substring(24, 6) + (char)29 + position_marka[position_index_products].Substring(30));
                }
                else if (position_marka[position_index_products].Length == 37)
                {
                    var options = new DatamatrixEncodingOptions
                    { Width = 200, Height = 200 };

                    var writer = new BarcodeWriter
                    {
                        Format = BarcodeFormat.DATA_MATRIX,
                        Options = options
                    };

                    pictureBox2.Image = writer.Write((char)29 + position_marka[position_index_products].Substring(0, 31) + (char)29 + position_marka[position_index_products].Substring(31, 6));
                }
                else if (position_marka[position_index_products].Length == 41)
                {
                    var options = new DatamatrixEncodingOptions
                    { Width = 200, Height = 200 };

                    var writer = new BarcodeWriter
                    {
                        Format = BarcodeFormat.DATA_MATRIX,
                        Options = options
                    };

                    pictureBox2.Image = writer.Write((char)29 + position_marka[position_index_products].Substring(0, 25) + (char)29 + position_marka[position_index_products].Substring(25, 6) + (char)29 + position_marka[position_index_products].Substring(31));
                }
                else if (position_marka[position_index_products].Length == 76)
                {
                    var options = new DatamatrixEncodingOptions
                    { Width = 200, Height = 200 };

                    var writer = new BarcodeWriter
                    {
                        Format = BarcodeFormat.DATA_MATRIX,
                        Options = options
                    };

                    pictureBox2.Image = writer.Write((char)29 + position_marka[position_index_products].Substring(0, 24) + (char)29 + position_marka[position_index_products].Substring(24, 6) + (char)29 + position_marka[position_index_products].Substring(30));
                }
                else
                {
                    // DATA_MATRIX
                    var options = new DatamatrixEncodingOptions
                    { Width = 200, Height = 200 };

                    var writer = new BarcodeWriter
                    {
                        Format = BarcodeFormat.DATA_MATRIX,
                        Options = options
                    };

                    // Any other mark length is encoded as DataMatrix unchanged.
                    pictureBox2.Image = writer.Write(position_marka[position_index_products]);
                }

                try
                {
                    // After drawing, focus goes to the first process whose name contains the shown
                    // literal. Any exception from listing or inspecting processes is ignored, so
                    // the images already drawn stay on screen.
                    foreach (Process proc in Process.GetProcesses())
                    {
                        if (proc.ProcessName.IndexOf("1cv8") != -1)
                        {
                            _ = SetForegroundWindow(proc.MainWindowHandle);
                            break;
                        }
                    }
                }
                catch { }
            }
            else
            {
                // Сохранить скан чека
                using (SqliteConnection sqliteConnection = new SqliteConnection(Data.ПодключениеКБД))
                {
                    // Reached once the index passes the last item, whether on load or from
                    // button4; the receipt's row is marked fully scanned.
                    sqliteConnection.Open();
                    SqliteCommand command = new SqliteCommand("UPDATE Shops SET Status=2 WHERE id=" + position_id, sqliteConnection);
                    command.ExecuteNonQuery();
                }

                // Drops the finished receipt from the head of the queue before loading the next
                // one.
                int[] array = new int[zakaz.Length - 1];

                for (int i = 0; i < array.Length; i++)
                {
                    array[i] = zakaz[i + 1];
                }

                zakaz = array;

                load_information();
            }
        }

        /// <summary>
        /// Each move of the form, including the one in FormScreen_Load, arms the one-shot timer,
        /// unless it is already running.
        /// </summary>
        private void FormScreen_LocationChanged(object sender, EventArgs e)
        {
            if (!timer1.Enabled)
            {
                timer1.Start();
            }
        }

        /// <summary>
        /// Fires once after timer1's interval (3000 ms in the designer) and refocuses the first
        /// matching process. Stopping the timer at the end lets the next move arm it again.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            foreach (Process proc in Process.GetProcesses())
            {
                if (proc.ProcessName.IndexOf("1cv8") != -1)
                {
                    _ = SetForegroundWindow(proc.MainWindowHandle);
                    break;
                }
            }

            timer1.Stop();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // The index is advanced before drawing. With 3 items, going from index 2 to 3 makes
            // generate_barcode mark the receipt done and move on to the next one.
            position_index_products++;
            try
            {
                generate_barcode();
            }
            catch
            {
                // A later item that cannot be drawn drops the receipt as load_information does,
                // leaving its row untouched.
                MessageBox.Show("Чек поврежден!");

                int[] array = new int[zakaz.Length - 1];

                for (int i = 0; i < array.Length; i++)
                {
                    array[i] = zakaz[i + 1];
                }

                zakaz = array;

                load_information();
            }
        }
    }
}
