/*
 * Keeps two INI documents, one CNC and one NC, in static memory. An Init call parses a file,
 * creating it empty first if it is absent. The write methods change keys in memory, and a Save
 * call writes the whole document out. The matching Init must run before any write, lookup or save
 * on that document, because until then its data field is null.
 */
using System;
using System.Text;
using System.Windows.Forms;
using IniParser;
using IniParser.Model;
using System.IO;
namespace SelmeVio.FileOp
{
    public class CNCNCIniFileWriteManager
    {

        /// <summary>
        /// 将Ini涉及到的文件首先加载进Data资源
        /// </summary>
        /// <param name="cncFilePath"></param>
        public  static void InitCncMananger(string cncFilePath)
        {
            try
            {
                // Creating an empty file lets the parser read it into an empty document instead of
                // failing on a missing path.
                if (!File.Exists(cncFilePath))
                {
                    FileStream fs = new FileStream(cncFilePath, FileMode.CreateNew);
                    fs.Close();
                }
                
                // Replaces any document loaded earlier, so unsaved in-memory changes are lost on a
                // second call.
                _iniCNCData = _cncFileParser.ReadFile(cncFilePath);
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        public static void InitNcMananger(string ncFilePath)
        {
            try
            {
                if (!File.Exists(ncFilePath))
                {
                    FileStream fs = new FileStream(ncFilePath, FileMode.CreateNew);
                    fs.Close();
                }
                _iniNCData = _ncFileParser.ReadFile(ncFilePath);
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        /// <summary>
        /// Ini的CNC写入API
        /// </summary>
        /// <param name="Section">节点名</param>
        /// <param name="Key">节点键值</param>
        /// <param name="Value">节点值</param>
        public static void IniWriteCNCValue(string Section, string Key, string Value)
        {
            // Only the in-memory document changes; nothing reaches disk until SaveCNCIniFile.
            _iniCNCData[Section][Key] = Value;
        }
        /// <summary>
        /// Ini的CNC写入API
        /// </summary>
        /// <param name="Section">节点名</param>
        /// <param name="Key">节点键值</param>
        /// <param name="Value">节点值</param>
        public static void IniWriteCNCValue(string Section, string Key, double Value)
        {
            // double.ToString() follows the current culture, so 1.5 may be written as 1,5 under a
            // comma-decimal locale.
            _iniCNCData[Section][Key] = Value.ToString();
        }

        /// <summary>
        /// Ini的NC写入API
        /// </summary>
        /// <param name="Section">节点名</param>
        /// <param name="Key">节点键值</param>
        /// <param name="Value">节点值</param>
        public static void IniWriteNCValue(string Section, string Key, string Value)
        {
            _iniNCData[Section][Key] = Value;
        }
        public static void IniWriteNCValue(string Section, string Key, double Value)
        {
            _iniNCData[Section][Key] = Value.ToString();
        }
        /// <summary>
        /// 查询文件是否包含了对应的节点键值
        /// </summary>
        /// <param name="Section">节点名</param>
        /// <param name="Key">节点键值</param>
        public static bool IsCNCFileContains(string Section, string Key)
        {
            // True when the key in the section has a non-null value.
            return _iniCNCData[Section][Key] != null;
        }
        /// <summary>
        /// 保存Cnc的Ini文件
        /// </summary>
        /// <param name="filePath">文件完整路径</param>
        public static void SaveCNCIniFile(string filePath)
        {
            // The target path need not be the one loaded from; UTF8Encoding(false) writes the text
            // without a byte order mark.
            _cncFileParser.WriteFile(filePath, _iniCNCData, new System.Text.UTF8Encoding(false));
        }
        /// <summary>
        /// 保存Nc的Ini文件
        /// </summary>
        /// <param name="filePath">文件完整路径</param>
        public static void SaveNCIniFile(string filePath)
        {
            // Writes the NC document, also as UTF-8 without a byte order mark.
            _ncFileParser.WriteFile(filePath, _iniNCData, new System.Text.UTF8Encoding(false));
        }




        /// <summary>
        /// 从CNC文件中读取信息的资源共享
        /// </summary>
        private static IniData _iniCNCData;
        /// <summary>
        /// 从Ini文件中读取信息的资源共享
        /// </summary>
        public static IniData _iniNCData;

        /// <summary>
        /// cnc的Ini文件读取解析器
        /// </summary>
        private static FileIniDataParser _cncFileParser;
        /// <summary>
        /// nc的Ini文件读取解析器
        /// </summary>
        private static FileIniDataParser _ncFileParser;

        /// <summary>
        /// The parsers exist from first use of the class, but the data fields stay null until the
        /// Init methods run.
        /// </summary>
        static CNCNCIniFileWriteManager()
        {
            _cncFileParser = new FileIniDataParser();
            _ncFileParser = new FileIniDataParser();
        }
    }
}
