#:project ../src/Vallanex.csproj
using System.Text;
using Vallanex;

string folder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "ws_file_example");
string file = Path.Combine(folder, "data", "fruit.txt");
ws_file.Write(file, "名称\t数量\r\n苹果\t3", false);
ws_file.Write(file, "\r\n香蕉\t5", true);
Console.WriteLine(ws_file.ReadToEnd(file));

string csv = Path.Combine(folder, "data", "fruit.csv");
ws_file.saveCSV(csv, ws_file.ReadToEnd(file));
Console.WriteLine(ws_file.ReadToEnd(csv));

ws_file.Write(Path.Combine(folder, "data", "fruit-utf16.txt"), ws_file.ReadToEnd(file), false, Encoding.Unicode);
Console.WriteLine("missing file: \"" + ws_file.ReadToEnd(Path.Combine(folder, "missing.txt")) + "\"");
