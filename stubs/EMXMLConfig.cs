// 替代品(stand-in): 厂家 EMLoggerOp.EMXMLConfig 的替代, 只含本库调用的两个成员。
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace EMLoggerOp
{
    public class EMXMLConfig
    {
        /// <summary>
        /// 从XML文件反序列化对象, 出错时异常交给调用者
        /// </summary>
        public static T ReadXMLFile<T>(string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StreamReader reader = new StreamReader(path, Encoding.UTF8))
            {
                return (T)serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// 把对象序列化写入XML文件(UTF-8), 文件夹不存在时先创建
        /// </summary>
        public static void WriteXMLFile<T>(string path, T obj)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StreamWriter writer = new StreamWriter(path, false, new UTF8Encoding(false)))
            {
                serializer.Serialize(writer, obj);
            }
        }
    }
}
