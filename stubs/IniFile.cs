// Stand-in for the Windows INI file helper (Ini.IniFile, over GetPrivateProfileString and
// WritePrivateProfileString). The parsing and writing are handed on to ini-parser-netstandard.
using System.IO;
using IniParser;
using IniParser.Model;

namespace Ini
{
    public class IniFile
    {
        readonly string path;

        public IniFile(string INIPath)
        {
            path = Path.DirectorySeparatorChar == '/' ? INIPath.Replace('\\', '/') : INIPath;
        }

        static FileIniDataParser Parser()
        {
            var parser = new FileIniDataParser();
            parser.Parser.Configuration.SkipInvalidLines = true;
            return parser;
        }

        /// <summary>Like WritePrivateProfileString: creates or updates the file; a missing
        /// folder makes the write do nothing.</summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(path)))) return;
            var parser = Parser();
            IniData data = File.Exists(path) ? parser.ReadFile(path) : new IniData();
            data[Section][Key] = Value;
            parser.WriteFile(path, data);
        }

        /// <summary>The value, or "" when the file or the key is missing.</summary>
        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path)) return "";
            return Parser().ReadFile(path)[Section][Key] ?? "";
        }
    }
}
