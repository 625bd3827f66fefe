/*
 * Static helpers that read and write local text files and turn tab-separated text into quoted CSV.
 * saveCSV runs text through toCSV and then overwrites the target via Write with the system default
 * encoding, the same encoding ReadToEnd uses to read files back.
 */
using System;
using System.IO;
using System.Text;

namespace Vallanex {
    public class ws_file {

        /// <summary>
        /// 加载本地文件的内容
        /// </summary>
        /// <param name="file">本地文件路径</param>
        /// <returns>文件内容</returns>
        static public string ReadToEnd(string file) {
            string text = "";
            FileInfo info = new FileInfo(file);
            // A missing file yields an empty string instead of an exception.
            if (!info.Exists) {
                return text;
            }
            StreamReader sr = new StreamReader(info.FullName, System.Text.Encoding.Default);
            text = sr.ReadToEnd();
            sr.Close();
            return text;
        }

        /// <summary>
        /// 写入一个本地文件
        /// </summary>
        /// <param name="file">本地文件路径</param>
        /// <param name="data">待写入的数据</param>
        /// <param name="flag">是否追加文件</param>
        static public void Write(string file, string data, bool flag) {
            FileInfo info = new FileInfo(file);
            // Missing parent folders are created first so the writer can open the path; the
            // encoding overload below skips this step.
            DirectoryInfo directory = new DirectoryInfo(info.DirectoryName);
            if (!directory.Exists) {
                directory.Create();
            }
            // flag true appends to an existing file, false replaces its contents.
            StreamWriter sw = new StreamWriter(file, flag, System.Text.Encoding.Default);
            sw.Write(data);
            sw.Close();
        }

        /// <summary>
        /// 写入一个本地文件(自定义编码)
        /// </summary>
        /// <param name="file">本地文件路径</param>
        /// <param name="data">待写入的数据</param>
        /// <param name="flag">是否追加文件</param>
        /// <param name="encoding">编码方式,如:System.Text.Encoding.UTF8</param>
        static public void Write(string file, string data, bool flag, System.Text.Encoding encoding) {
            StreamWriter sw = new StreamWriter(file, flag, encoding);
            sw.Write(data);
            sw.Close();
        }

        /// <summary>
        /// 转换为CSV格式
        /// </summary>
        /// <param name="data">要转换文本</param>
        /// <returns>转换后的文本</returns>
        static public string toCSV(string data) {
            // Quotes are doubled first so the quotes added next stay unescaped; for example
            // a<tab>b"c<CRLF>d becomes "a"<tab>,"b""c"<CRLF>"d", with the tab kept before each
            // comma.
            data = data.Replace("\"", "\"\"");
            data = data.Replace("\t", "\"\t,\"");
            data = data.Replace("\r\n", "\"\r\n\"");
            data = "\"" + data + "\"";
            return data;
        }

        /// <summary>
        /// 保存到CSV表格,以便用Excel打开
        /// </summary>
        /// <param name="file">本地文件路径</param>
        /// <param name="data">写入的数据(会自动用toCSV处理)</param>
        static public void saveCSV(string file, string data) {
            // Passing false to Write replaces any existing file.
            data = toCSV(data);
            Write(file, data, false);
        }
    }
}
