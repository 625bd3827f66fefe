/*
 * Writes a tab-separated table to a text file, appends a row, reads it back, saves it as CSV and
 * as UTF-16, then reads a file that does not exist.
 */
#:project ../src/Vallanex.csproj
using System.Text;
using Vallanex;

string folder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "ws_file_example");
string dataFolder = Path.Combine(folder, "data");
string file = Path.Combine(dataFolder, "fruit.txt");
ws_file.Write(file, "名称\t数量\r\n苹果\t3", false);
// Passing true appends, so this row follows the text written just above.
ws_file.Write(file, "\r\n香蕉\t5", true);
string table = ws_file.ReadToEnd(file);
Console.WriteLine(table);

string csvFile = Path.Combine(dataFolder, "fruit.csv");
ws_file.saveCSV(csvFile, table);
Console.WriteLine(ws_file.ReadToEnd(csvFile));

ws_file.Write(Path.Combine(dataFolder, "fruit-utf16.txt"), table, false, Encoding.Unicode);
// The surrounding quotes make an empty result visible.
Console.WriteLine("missing file: \"" + ws_file.ReadToEnd(Path.Combine(folder, "missing.txt")) + "\"");
