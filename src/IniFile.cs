using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CalendarNotepad
{
    /// <summary>
    /// 读写 ini 配置文件。A relative path is taken from the program's folder.
    /// </summary>
    public class IniFile
    {
        private string _path;

        public IniFile(string path)
        {
            _path = Path.Combine(Application.StartupPath, path);
        }

        /// <summary>
        /// 写入 ini 文件: replaces the key in its section, or adds the key (and the section).
        /// </summary>
        public void IniWriteValue(string section, string key, string value)
        {
            List<string> lines = File.Exists(_path) ? new List<string>(File.ReadAllLines(_path, Encoding.UTF8)) : new List<string>();
            int sectionLine = lines.FindIndex(l => l.Trim() == "[" + section + "]");
            if (sectionLine < 0)
            {
                lines.Add("[" + section + "]");
                sectionLine = lines.Count - 1;
            }
            int i = sectionLine + 1;
            while (i < lines.Count && !lines[i].Trim().StartsWith("[") && KeyOf(lines[i]) != key)
                i++;
            if (i < lines.Count && KeyOf(lines[i]) == key)
                lines[i] = key + "=" + value;
            else
                lines.Insert(i, key + "=" + value);
            File.WriteAllLines(_path, lines.ToArray(), Encoding.UTF8);
        }

        /// <summary>
        /// 读取 ini 文件: the key's value, or an empty string when the file, section or key is missing.
        /// </summary>
        public string IniReadValue(string section, string key)
        {
            if (!File.Exists(_path))
                return string.Empty;
            bool inSection = false;
            foreach (string line in File.ReadAllLines(_path, Encoding.UTF8))
            {
                if (line.Trim().StartsWith("["))
                    inSection = line.Trim() == "[" + section + "]";
                else if (inSection && KeyOf(line) == key)
                    return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return string.Empty;
        }

        private static string KeyOf(string line)
        {
            int eq = line.IndexOf('=');
            return eq < 0 ? null : line.Substring(0, eq).Trim();
        }
    }
}
