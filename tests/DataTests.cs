/*
 * Checks that podgotovka_to_xml leaves none of the five XML-special characters and that
 * xml_to_text undoes it exactly, and that WriteBD and ReadBD round-trip text through a file.
 */
using System.IO;
using Xunit;

namespace BarcodeSaver.Tests
{
    public class DataTests
    {
        [Fact]
        public void EscapedTextHoldsNoMarkupAndComesBackWhole()
        {
            string text = "<a href=\"x\">Tom's & Jerry</a>";
            string escaped = Data.podgotovka_to_xml(text);
            Assert.Equal(-1, escaped.IndexOfAny("<>\"'&".ToCharArray()));
            Assert.Equal(text, Data.xml_to_text(escaped));
        }

        [Fact]
        public void WrittenTextIsReadBackAndAMissingFileReadsEmpty()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Data.WriteBD(path, "Чек 1\r\nЧек 2");
            Assert.Equal("Чек 1\r\nЧек 2", Data.ReadBD(path));
            // Once the file is deleted, ReadBD gives an empty string rather than failing.
            File.Delete(path);
            Assert.Equal("", Data.ReadBD(path));
        }
    }
}
