/*
 * xUnit tests fix how ws_file reads, writes and converts text, each working in a fresh temporary
 * folder and checking results through File or ReadToEnd. They require that a missing file reads as
 * empty, that Write without an encoding creates missing folders while the encoded overload does
 * not, and how toCSV quotes values.
 */
using System.IO;
using System.Text;
using Xunit;

namespace Vallanex {
    public class FileTests {

        [Fact]
        public void ReadToEndGivesBackWrittenTextOrEmpty() {
            string dir = Directory.CreateTempSubdirectory().FullName;
            string file = Path.Combine(dir, "a.txt");
            ws_file.Write(file, "名称\t数量\r\n苹果\t3", false);
            Assert.Equal("名称\t数量\r\n苹果\t3", ws_file.ReadToEnd(file));
            Assert.Equal("", ws_file.ReadToEnd(Path.Combine(dir, "missing.txt")));
        }

        [Fact]
        public void WriteCreatesFolderAppendsAndReplaces() {
            // The "new" folder does not exist yet, so this write checks folder creation.
            string file = Path.Combine(Directory.CreateTempSubdirectory().FullName, "new", "b.txt");
            ws_file.Write(file, "one", false);
            ws_file.Write(file, "two", true);
            Assert.Equal("onetwo", File.ReadAllText(file));
            ws_file.Write(file, "three", false);
            Assert.Equal("three", File.ReadAllText(file));
        }

        [Fact]
        public void WriteWithEncodingUsesItButCreatesNoFolder() {
            string dir = Directory.CreateTempSubdirectory().FullName;
            string file = Path.Combine(dir, "c.txt");
            ws_file.Write(file, "中文", false, Encoding.Unicode);
            // Compares raw bytes, so any change of encoding or preamble fails here.
            Assert.Equal(new byte[] { 0xFF, 0xFE, 0x2D, 0x4E, 0x87, 0x65 }, File.ReadAllBytes(file));
            Assert.Equal("中文", ws_file.ReadToEnd(file));
            Assert.Throws<DirectoryNotFoundException>(() => ws_file.Write(Path.Combine(dir, "new", "d.txt"), "x", false, Encoding.Unicode));
        }

        [Fact]
        public void ToCSVQuotesEachValue() {
            // Each value is wrapped in quotes and a comma follows each tab, so "a\tb" becomes
            // "a"\t,"b"; the line break stays as it is.
            Assert.Equal("\"a\"\t,\"b\"\r\n\"c\"\t,\"d\"", ws_file.toCSV("a\tb\r\nc\td"));
            // A quote inside a value is doubled.
            Assert.Equal("\"12\"\" 大\"", ws_file.toCSV("12\" 大"));
        }

        [Fact]
        public void SaveCSVReplacesFileWithCSV() {
            string file = Path.Combine(Directory.CreateTempSubdirectory().FullName, "e.csv");
            // The old content is longer, so leftover text would show if the file were not fully
            // replaced.
            File.WriteAllText(file, "old content, longer than the new");
            ws_file.saveCSV(file, "x\ty");
            Assert.Equal(ws_file.toCSV("x\ty"), File.ReadAllText(file));
        }
    }
}
