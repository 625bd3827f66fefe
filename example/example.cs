#:project ../src/Vallanex.csproj
using System.Text;
using Vallanex;

string folder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "ws_file_example");
string data = Path.Combine(folder, "data");
string file = Path.Combine(data, "fruit.txt");
ws_file.Write(file, "名称\t数量\r\n苹果\t3", false);
ws_file.Write(file, "\r\n香蕉\t5", true);
string table = ws_file.ReadToEnd(file);
Console.WriteLine(table);

string csv = Path.Combine(data, "fruit.csv");
ws_file.saveCSV(csv, table);
Console.WriteLine(ws_file.ReadToEnd(csv));

ws_file.Write(Path.Combine(data, "fruit-utf16.txt"), table, false, Encoding.Unicode);
Console.WriteLine("missing file: \"" + ws_file.ReadToEnd(Path.Combine(folder, "missing.txt")) + "\"");
