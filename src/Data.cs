/*
 * Keeps shared static settings and offers file and text helpers. WriteBD overwrites a file with
 * text and ReadBD returns a file's contents, each trying up to 25 times. podgotovka_to_xml swaps
 * XML-significant characters for bracketed tokens, and xml_to_text swaps them back.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace BarcodeSaver
{
    public static class Data
    {
        public static string СканерШтрихкода { get; set; }
        public static string GSСканераШтрихкода { get; set; }
        public static string Лицензия { get; set; }
        public static string Ключ { get; set; }
        public static bool ПолныйЭкран { get; set; }
        public static string ПодключениеКБД { get; set; }

        public static void WriteBD(string put, string text)
        {
            Boolean ErrorWhile = false;
            int icount = 0;
            do
            {
                try
                {
                    icount++;

                    // FileMode.Create truncates any existing file, and FileShare.Read lets readers
                    // open it while it is being written.
                    using (StreamWriter SW = new StreamWriter(new FileStream(put, FileMode.Create, FileAccess.Write, FileShare.Read)))
                    {
                        SW.Write(text);
                    }

                    ErrorWhile = false;
                }
                catch (Exception ex)
                {

                    // A message box appears on every failed attempt, so a persistent failure shows
                    // up to 25 dialogs.
                    MessageBox.Show(ex.Message);
                    ErrorWhile = true;
                }
            } while ((ErrorWhile == true) && (icount < 25));
        }

        public static string ReadBD(string put)
        {
            Boolean ErrorWhile = false;
            string Str = "";
            // A missing file returns an empty string, and so does a read that fails on all 25
            // attempts.
            if (File.Exists(put))
            {
                int icount = 0;
                do
                {

                    try
                    {
                        icount++;
                        // FileShare.ReadWrite lets the read proceed while another handle has the
                        // file open for writing.
                        using (StreamReader SR = new StreamReader(new FileStream(put, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                        {
                            Str = SR.ReadToEnd();
                        }
                        ErrorWhile = false;
                    }
                    catch
                    {
                        ErrorWhile = true;
                    }
                } while ((ErrorWhile == true) && (icount < 25));
            }
            return Str;
        }

         public static string podgotovka_to_xml(string operand  ) {
            // For example, "a<b" becomes "a[MENSHE]b".
            return operand.Replace("<", "[MENSHE]").Replace(">", "[BOLSHE]").Replace("\"", "[DVOINAUKOV]").Replace("'", "[ODINARKOV]").Replace("&", "[AMPERSANT]");
        }

        public static string xml_to_text(string operand)
        {
            return operand.Replace("[MENSHE]", "<").Replace("[BOLSHE]", ">").Replace("[DVOINAUKOV]", "\"").Replace("[ODINARKOV]", "'").Replace("[AMPERSANT]", "&");

        }
    }
}
